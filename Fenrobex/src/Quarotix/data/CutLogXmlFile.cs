using System;
using System.IO;
using System.Windows.Forms;

using Fenrobex.Quarotix.core;

namespace Fenrobex.Quarotix.data
{
	/// <summary>
	/// The licence file CutLog.xml beside the program. A licence key can only be verified by its
	/// maker and this build has no means to verify one, so every file is refused and the program
	/// runs as the demo: licence type demo, not expired, no customer or expiry date, and the
	/// controls that change base data disabled. It never touches the database.
	/// </summary>
	public class CutLogXmlFile
	{
		/// <summary>
		/// Reads CutLog.xml beside the program; a missing or refused file leaves the demo licence.
		/// </summary>
		public CutLogXmlFile()
		{
			try
			{
				read(Path.Combine(Application.StartupPath, "CutLog.xml"));
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Reads the licence file at path, to validate it before import; throws when it is refused.
		/// </summary>
		public CutLogXmlFile(string path)
		{
			read(path);
		}

		private static void read(string path)
		{
			using (File.OpenRead(path))
			{
			}
			throw new InvalidDataException("The licence key in " + path + " cannot be verified.");
		}

		public string licenceType { get { return LicenseType.demo.ToString(); } }

		public bool expired { get { return false; } }

		public string customerName { get { return ""; } }

		public string expires { get { return ""; } }

		/// <summary>
		/// Disables adding, changing and deleting base data, as in the demo.
		/// </summary>
		public bool DisableControls { get { return true; } }
	}
}
