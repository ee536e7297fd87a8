using System;
using System.Collections.Specialized;

namespace Fenrobex.ZalraNex
{
	/// <summary>
	/// Command line arguments: "name=value" gives the value of name, a bare "name" gives "true",
	/// a name not given reads as null. Names are not case sensitive.
	/// </summary>
	public class Arguments
	{
		private StringDictionary parameters = new StringDictionary();

		public Arguments(string[] args)
		{
			foreach (string arg in args)
			{
				string[] parts = arg.Split(new char[] { '=' }, 2);
				parameters[parts[0]] = parts.Length > 1 ? parts[1] : "true";
			}
		}

		public string this[string name]
		{
			get { return parameters[name]; }
		}
	}
}
