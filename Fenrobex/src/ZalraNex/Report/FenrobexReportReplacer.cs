using System;
using System.Collections;

namespace Fenrobex.ZalraNex.Report
{
    public sealed class FenrobexReportReplacer
    {
        private Hashtable myStr;

        public FenrobexReportReplacer()
        {
            myStr = new Hashtable();
        }

        public string DoReplace(string sourceString)
        {
            foreach (DictionaryEntry d in myStr)
            {
                sourceString = sourceString.Replace((string)d.Key, (string)d.Value);
            }
            return sourceString;
        }

        public void AddStringToReplace(string fromStr, string toStr)
        {
            myStr.Add(fromStr, toStr);
        }

        public void AddStringToReplace(string fromStr, int toInt)
        {
            myStr.Add(fromStr, toInt.ToString());
        }

        public void AddStringToReplace(string fromStr, double toDouble)
        {
            myStr.Add(fromStr, toDouble.ToString());
        }
    }
}
