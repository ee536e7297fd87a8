using System;

using Fenrobex.CutLog.Properties;

namespace Fenrobex.Quarotix.core
{
	/// <summary>
	/// Stores name and version of the program.
	/// </summary>
	public class PrgInfo
	{
		/// <summary>
		/// Major and minor version of the program.
		/// </summary>
		public static string Version { get { return ResourceSettings.PrgVersion; } }

		/// <summary>
		/// Subversion of the program - used usually for older database version.
		/// </summary>
		public static string SubVersion { get { return ""; } }

		public static string CutLogVersion { get { return Version + SubVersion; } }

		/// <summary>
		/// Name of the program.
		/// </summary>
		public static string ProgramName { get { return ResourceSettings.ProgramName; } }
	}
}
