/*
 * Tests the program's start, its menu-triggered update check and the init program's language
 * setting, each starting from a database rebuilt by TestDb.Fresh. The drive helper runs the code
 * under test while a WinForms timer checks the open forms every 100 ms. Each visible dialog is
 * recorded and answered, and the main window's menu availability is captured before the timer
 * closes it. Private members are reached through reflection.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Fenrobex.Quarotix.core;
using Fenrobex.Quarotix.data;
using Fenrobex.Quarotix.gui.core;
using Fenrobex.Quarotix.main;
using Fenrobex.ZalraNex.Localization;
using NUnit.Framework;

namespace Fenrobex.Tests
{
	/// <summary>
	/// The program's start, its update check against the update-server stand-in (stubs/) and the
	/// init program's language setting.
	/// </summary>
	[TestFixture]
	public class StartTests
	{
		private const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;
		/// <summary>
		/// Set by drive's timer just before it closes MainWin, so the start test can check the
		/// menus after the window is gone.
		/// </summary>
		private static bool systemMenu, sysParmMenu;

		/// <summary>
		/// Runs action while a timer answers each dialog it shows with answer and closes the main
		/// window; gives one line per form shown: a message box's text, else the form's type.
		/// </summary>
		private static string drive(ThreadStart action, DialogResult answer)
		{
			StringBuilder shown = new StringBuilder();
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				// Copying OpenForms into an ArrayList lets the loop close forms without changing
				// the collection it is enumerating.
				foreach (Form f in new ArrayList(Application.OpenForms))
				{
					// Only modal dialogs waiting for an answer and the main window are recorded;
					// hidden and other modeless forms are skipped.
					if (!f.Visible || !(f.Modal || f is MainWin)) continue;
					// Message boxes are recognized by their private msgbox_text field; any other
					// form is listed by its type name.
					FieldInfo text = f.GetType().GetField("msgbox_text", Hidden);
					shown.AppendLine(text != null ? (string)text.GetValue(f) : f.GetType().Name);
					if (f is MainWin)
					{
						systemMenu = ((ToolStripItem)typeof(MainWin).GetField("msSystem", Hidden).GetValue(f)).Available;
						sysParmMenu = ((ToolStripItem)typeof(MainWin).GetField("msSysParm", Hidden).GetValue(f)).Available;
						f.Close();
					}
					else f.DialogResult = answer;
				}
			};
			timer.Start();
			// Forms timer ticks run on this thread, so they fire only while action is pumping
			// messages inside a dialog or message loop.
			try { action(); }
			finally { timer.Dispose(); }
			return shown.ToString();
		}

		[Test]
		public void StartShowsDemoNoticeThenMainWindowAndWritesDefaults()
		{
			TestDb.Fresh();
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			string shown;
			// Restoring both cultures keeps any culture that Main sets from leaking into later
			// tests.
			try { shown = drive(delegate { WinMain.Main(new string[0]); }, DialogResult.OK); }
			finally { Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = culture; }

			// AppendLine's carriage returns are dropped before comparing. The expected sequence is
			// a splash form, then the main window, with no message box.
			Assert.AreEqual("splashForm\nMainWin\n", shown.Replace("\r", ""));
			Assert.IsFalse(systemMenu, "System menu in demo");
			Assert.IsFalse(sysParmMenu, "System parameters in demo");
			SystemParameters sp = new SystemParameters();
			Assert.AreEqual("Ctrl+D", sp["_SH_SPECIES"]);
			Assert.AreEqual("Ctrl+S", sp["_SH_SYSPARM"]);
			Assert.AreEqual("Ctrl+L", sp["_SH_SETLANG"]);
			Assert.AreEqual("yes", sp["_CHECKFORUPDATES"]);
		}

		[Test]
		public void UpdateCheckAnswersSameVersionAndOffersNewerForDownload()
		{
			TestDb.Fresh();
			new SystemParameters()["_CHECKFORUPDATES"] = "no";
			string served = "../var/www/cutlog/version.txt", opened = "../var/opened.log";
			// Keeps the log's earlier lines so that the wait below can tell when a new one
			// arrives.
			string[] seen = File.Exists(opened) ? File.ReadAllLines(opened) : new string[0];
			ResourceString res = new ResourceString();
			using (MainWin mw = new MainWin())
			{
				MethodInfo check = typeof(MainWin).GetMethod("checkUpdate", Hidden);
				ThreadStart byMenu = delegate { check.Invoke(mw, new object[] { true }); };
				try
				{
					Assert.AreEqual(res[113] + "\n", drive(byMenu, DialogResult.OK).Replace("\r", ""));
					File.WriteAllText(served, "99.0.1\n");
					// Serving 99.0.1 makes the check offer message 114 with that version, and
					// answering Yes should open the download page.
					Assert.AreEqual(string.Format(res[114], "99.0.1") + "\n", drive(byMenu, DialogResult.Yes).Replace("\r", ""));
				}
				finally { File.Copy("../stubs/www/cutlog/version.txt", served, true); }
			}
			// Polls at most 50 times at 100 ms, about 5 seconds, until the log grows by at least
			// one line.
			for (int i = 0; i < 50 && (!File.Exists(opened) || File.ReadAllLines(opened).Length == seen.Length); i++) Thread.Sleep(100);
			string[] now = File.ReadAllLines(opened);
			Assert.AreEqual("xdg-open http://127.0.0.1:8731/cutlog/download.html", now[now.Length - 1]);
		}

		[Test]
		public void InitSetsSlovakLanguageForSkElseEnglish()
		{
			TestDb.Fresh();
			Type install = Type.GetType("cutlog_init.CutLogInstall, cutlog_init", true);
			MethodInfo setLanguage = install.GetMethod("SetLanguage");
			object init = Activator.CreateInstance(install);

			setLanguage.Invoke(init, new object[] { "sk" });
			Assert.AreEqual("sk-SK", SystemParams.UILanguage);
			Assert.AreEqual("SKK", SystemParams.DefaulCurrency);
			// Any code other than "sk", here "de", falls back to en-GB with EUR.
			setLanguage.Invoke(init, new object[] { "de" });
			Assert.AreEqual("en-GB", SystemParams.UILanguage);
			Assert.AreEqual("EUR", SystemParams.DefaulCurrency);
		}
	}
}
