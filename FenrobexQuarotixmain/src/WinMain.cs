/*
 * Starts the desktop application: it sets the thread culture, proves the database is reachable,
 * then runs either the language configuration form or the main window. The licence file is loaded
 * once in the static constructor. If it cannot be loaded, the field is null and the run falls back
 * to a demo licence. Each startup failure ends in a message box, except a bad default culture,
 * which only writes to the console.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Fenrobex.Quarotix.core;
using Fenrobex.Quarotix.data;
using Fenrobex.Quarotix.gui.core;

using Fenrobex.ZalraNex;
using Fenrobex.ZalraNex.Localization;
using Fenrobex.ZalraNex.Exceptions;

namespace Fenrobex.Quarotix.main
{
	public sealed class WinMain
	{
		// Licensing
		private static CutLogXmlFile xm;

		/// <summary>
		/// Any exception while loading the licence file is swallowed and leaves xm null, so Main
		/// treats the installation as a demo.
		/// </summary>
		static WinMain()
		{
			try
			{
				xm = new CutLogXmlFile();
			}
			catch (Exception e)
			{
				xm = null;
			}
		}
		
		
		[STAThread]
		public static void Main(string[] parm) {

			try 
			{
				Application.EnableVisualStyles();
				SystemParams.DesignMode = false;

				SystemParameters sp = new SystemParameters();
				Arguments arguments = new Arguments(parm);
				try
				{
				if (SystemParams.UILanguage == null) {
					SystemParams.UILanguage = "en-GB";
				}
				try {
					CultureInfo culture = new CultureInfo(SystemParams.UILanguage);
					Thread.CurrentThread.CurrentCulture = culture;
					Thread.CurrentThread.CurrentUICulture = culture;
				} catch (Exception e) {
					System.Console.WriteLine("Error: "+e.Message);
					// Returning here exits before any form or database work, and the only report
					// goes to the console.
					return;
				}

				ResourceString resourceString = new ResourceString();

				splashForm.SetLogText("starting");

					// Test for database connection
					splashForm.SetLogText("connecting to database");
					DataCore.QuarotixDBConnection.Open();
					splashForm.SetLogText("pooling database");
					DataCore.QuarotixDBConnection.Close(); // purely to trigger db pooling
				}
				catch (Exception e) {
					MessageBox.Show("Error:"+e.Message, "Database connect error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				// The command line changes only the UI culture, so number and date formatting keep
				// UILanguage. An invalid name is rethrown and reaches the final catch, which shows
				// the full exception text.
				if (arguments["lang"] != null) 
				// command line language option
				{
					try {
						CultureInfo culture = new CultureInfo(arguments["lang"]);
						Thread.CurrentThread.CurrentUICulture = culture;
					} catch(Exception e) {
						throw e;
					}
				}

				// Only the exact lowercase value "yes" turns numbered strings on.
				SystemParams.NumberedStrings = string.Equals(sp["_NUMBERED_STRINGS"], "yes");
				splashForm.SetLogText("starting application");
				if (arguments["config"] != null) 
				{
					// start the supervisor config app
					splashForm.hideForm();
					Application.Run(new LangForm());
				}
				else 
				{
					// start production app
					LicenseType lt = xm != null
						? (LicenseType)Enum.Parse(typeof(LicenseType), xm.licenceType, true)
						: LicenseType.demo;

					// check to see if the evaluation period
					// has expired
					if (xm != null && xm.expired)
					{
						throw new TrialExpiredException("trial expired");
					}

					// Enum.Parse ignores case, so "Full" maps to full. An unknown name throws and
					// reaches the final catch.
					if ((LicenseType.full == lt) ||
						(LicenseType.evaluation == lt) ||
						(LicenseType.maintenance == lt) ||
						(LicenseType.spare == lt)
						)
					{
						// don't do anything
					}
					else
					{
						// Every other type, including the fallback demo, shows the licence notice
						// modally before MainWin runs.
						DemoMessage();
					}
					Application.Run(new MainWin());
				}
			}
			catch (TrialExpiredException te)
			{
				MessageBox.Show("Trial expired");
			}
			catch(Exception e) 
			{
                MessageBox.Show(e.ToString());
            }
			
		}

		[Conditional("DEBUG")]
		private static void setDebug()
		{
			SystemParams.DebugMode = true;
		}

		// shows the licence notice
		private static void DemoMessage()
		{
			splashForm sf = new splashForm();
			sf.EnableLicence();
			sf.ShowDialog();
		}
	}
}
