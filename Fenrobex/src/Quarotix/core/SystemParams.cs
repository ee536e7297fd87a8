using System;

using Fenrobex.CutLog.Properties;
using Fenrobex.Quarotix.data;

namespace Fenrobex.Quarotix.core
{
	/// <summary>
	/// Program wide settings; the language and the default currency are kept in SYSPARM.
	/// </summary>
	public class SystemParams
	{
		/// <summary>
		/// True until a program's Main clears it, so that forms and controls built in the designer
		/// (and DataCore) do not touch the database.
		/// </summary>
		public static bool DesignMode = true;

		/// <summary>
		/// Shows the numbers of the resource strings with their texts.
		/// </summary>
		public static bool NumberedStrings = false;

		public static bool DebugMode = false;

		/// <summary>
		/// Culture name of the user interface, null when not set.
		/// </summary>
		public static string UILanguage
		{
			get { return new SystemParameters()[ResourceDBSettings.UILanguage]; }
			set { new SystemParameters()[ResourceDBSettings.UILanguage] = value; }
		}

		/// <summary>
		/// Currency id of prices and costs, null when not set.
		/// </summary>
		public static string DefaulCurrency
		{
			get { return new SystemParameters()["_DEFAULTCURRENCY"]; }
			set { new SystemParameters()["_DEFAULTCURRENCY"] = value; }
		}
	}
}
