/*
 * Collects pairs of search text and replacement text, turning numbers into strings with ToString,
 * and applies each pair in turn to an input string with String.Replace.
 */
using System;
using System.Collections;

namespace Fenrobex.ZalraNex.Report
{
    public sealed class FenrobexReportReplacer
    {
        private Hashtable replacements;

        public FenrobexReportReplacer()
        {
            replacements = new Hashtable();
        }

        public string DoReplace(string sourceString)
        {
            // Pairs are applied one after another in Hashtable order, not insertion order, so a
            // result that contains another search text may or may not be replaced again.
            foreach (DictionaryEntry d in replacements)
            {
                sourceString = sourceString.Replace((string)d.Key, (string)d.Value);
            }
            return sourceString;
        }

        public void AddStringToReplace(string fromStr, string toStr)
        {
            // Adding the same search text twice throws ArgumentException.
            replacements.Add(fromStr, toStr);
        }

        public void AddStringToReplace(string fromStr, int toInt)
        {
            replacements.Add(fromStr, toInt.ToString());
        }

        public void AddStringToReplace(string fromStr, double toDouble)
        {
            replacements.Add(fromStr, toDouble.ToString());
        }
    }
}
