using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Fenrobex.Quarotix.data;
using Fenrobex.Quarotix.gui.controls;
using Fenrobex.Quarotix.gui.core;
using Fenrobex.ZalraNex.Localization;
using NUnit.Framework;

namespace Fenrobex.Tests
{
	/// <summary>
	/// Application settings (LangForm) and the System menu's backup and restore (issue 8), run behind
	/// the licence check the way a full licence runs them (DataCore.Demo(false), as MainWin sets it).
	/// </summary>
	[TestFixture]
	public class SettingsBackupTests
	{
		private const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;
		private string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
		private ResourceString rs = new ResourceString();

		[SetUp]
		public void SetUp()
		{
			TestDb.Fresh();
			DataCore.Demo(false);
		}

		[TearDown]
		public void TearDown() { File.Delete(file); }

		private static object F(object o, string name) { return o.GetType().GetField(name, Hidden).GetValue(o); }

		/// <summary>
		/// Runs a form's handler while a timer answers each modal form (file dialog, message box) with
		/// OK; gives the texts of the message boxes shown. A file dialog keeps the FileName given it.
		/// </summary>
		internal static string Click(object form, string handler)
		{
			string shown = "";
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form f in new ArrayList(Application.OpenForms))
				{
					if (!f.Visible || !f.Modal) continue;
					FieldInfo text = f.GetType().GetField("msgbox_text", Hidden);
					if (text != null) shown += text.GetValue(f) + "\n";
					if (f.AcceptButton != null) f.AcceptButton.PerformClick(); else f.DialogResult = DialogResult.OK;
				}
			};
			timer.Start();
			try { form.GetType().GetMethod(handler, Hidden).Invoke(form, new object[] { null, EventArgs.Empty }); }
			finally { timer.Dispose(); }
			return shown;
		}

		/// <summary>Runs action with the thread's culture set to culture, as a start in that language sets it.</summary>
		private static void In(string culture, ThreadStart action)
		{
			CultureInfo was = Thread.CurrentThread.CurrentCulture;
			Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
			try { action(); }
			finally { Thread.CurrentThread.CurrentCulture = was; }
		}

		/// <summary>The base data as text, species without their price (a backup does not hold it).</summary>
		private static string Rows()
		{
			string rows = "";
			foreach (string sql in new string[] { "select SP_ID, SP_NAME, SP_LATINNAME from SPECIES order by 1", "select * from ADDITIONS order by 1, 2",
				"select * from NORMATIVES order by 1", "select * from THICKNESS order by 1, 2" })
			{
				DataTable t = new DataTable();
				DataCore.GetDataAdapter(sql).Fill(t);
				foreach (DataRow r in t.Rows) rows += string.Join(",", r.ItemArray) + ";";
			}
			return rows;
		}

		/// <summary>Chooses the file in the restore form's dialog, ticks all it lists and imports.</summary>
		private string Restore(bool updateExisting)
		{
			using (ImportDataForm idf = new ImportDataForm())
			{
				((FileDialog)F(idf, "openFileDialog1")).FileName = file;
				Click(idf, "button1_Click");
				((CheckBox)F(idf, "updateExisting")).Checked = updateExisting;
				foreach (string list in new string[] { "specListBox", "normListBox" })
					for (int i = 0; i < ((CheckedListBox)F(idf, list)).Items.Count; i++) ((CheckedListBox)F(idf, list)).SetItemChecked(i, true);
				return Click(idf, "biImport_Click");
			}
		}

		/// <summary>A backup file of species SM and norm N01 with thicknesses 12 and 60, all sizes 9.</summary>
		private void WriteBackup()
		{
			string th = "";
			foreach (string a in "tolplus tolmin wfrom wto wstep wt1f wt1p wt1m wt2f wt2p wt2m".Split(' ')) th += a + "=\"9\" ";
			File.WriteAllText(file, "<CutLog><specieslist><species id=\"SM\" name=\"Fir\" lname=\"Abies alba\"><allowances>"
				+ "<allowance size=\"100\" allowance=\"9.5\" /><allowance size=\"150\" allowance=\"5.5\" /></allowances></species></specieslist>"
				+ "<prodsize><sizeGroup number=\"N01\" desc=\"Boards\" tfrom=\"1\" tto=\"2\" tround=\"3\" tplus=\"4\" tminus=\"5\">"
				+ "<thickness size=\"12\" " + th + "/><thickness size=\"60\" " + th + "/></sizeGroup></prodsize></CutLog>");
		}

		[Test]
		public void LangFormSavesItsSettingsOnOkNotOnCancel()
		{
			using (LangForm lf = new LangForm())
			{
				// the seed's defaults, as cutlog_init writes them for English
				Assert.AreEqual("en-GB EUR", ((ComboBox)F(lf, "Language")).Text + " " + ((ComboBox)F(lf, "currencyComboBox")).Text);
				((ComboBox)F(lf, "Language")).SelectedItem = "sk-SK";
				((CurrencyComboBox)F(lf, "currencyComboBox")).CURRENCY = "SKK";
				((MaskedTextBox)F(lf, "preferedThickness")).Text = "25";
				((CheckBox)F(lf, "checkForUpdates")).Checked = false;
				Click(lf, "OkButton_Click");
			}
			using (LangForm lf = new LangForm())
			{
				Assert.AreEqual("sk-SK SKK 25 False", ((ComboBox)F(lf, "Language")).Text + " " + ((ComboBox)F(lf, "currencyComboBox")).Text
					+ " " + ((MaskedTextBox)F(lf, "preferedThickness")).Text + " " + ((CheckBox)F(lf, "checkForUpdates")).Checked);
				((ComboBox)F(lf, "Language")).SelectedItem = "en-GB";
				((CurrencyComboBox)F(lf, "currencyComboBox")).CURRENCY = "EUR";
				((MaskedTextBox)F(lf, "preferedThickness")).Text = "16";
				Click(lf, "CancelButton_Click");
			}
			SystemParameters sp = new SystemParameters();
			Assert.AreEqual("sk-SK SKK 25 no", sp["_UILANGUAGE"] + " " + sp["_DEFAULTCURRENCY"] + " " + sp["_PREFEREDTHICKNESS"] + " " + sp["_CHECKFORUPDATES"]);
			ThicknessComboBox th = new ThicknessComboBox();
			th.LoadData("N01");
			Assert.AreEqual("25", th.Text);
		}

		[Test]
		public void BackupUnderSlovakRestoresTheCheckedRowsUnderEnglish()
		{
			string seed = Rows();
			In("sk-SK", delegate
			{
				using (BackupForm bf = new BackupForm())
				{
					((FileDialog)F(bf, "saveFileDialog1")).FileName = file;
					((CheckedListBox)F(bf, "speciesCheckedListBox2")).SetItemChecked(1, false);
					((CheckedListBox)F(bf, "sizeCheckedListBox1")).SetItemChecked(1, false);
					Assert.AreEqual(rs[783] + "\n", Click(bf, "BackupButton_Click"));
				}
			});
			TestDb.Execute("delete from SPECIES", "delete from ADDITIONS", "delete from NORMATIVES", "delete from THICKNESS");
			In("en-GB", delegate { Assert.AreEqual(rs[781] + "\n", Restore(true)); });
			Assert.AreEqual(Regex.Replace(seed, "(BO|N02),[^;]*;", ""), Rows());
		}

		/// <summary>A path typed into the restore form by hand lists nothing until it names the backup.</summary>
		[Test]
		public void RestorePathTypedByHand()
		{
			WriteBackup();
			using (ImportDataForm idf = new ImportDataForm())
			{
				foreach (char c in file) ((TextBox)F(idf, "fnm")).Text += c;
				Assert.AreEqual("SM Fir", ((CheckedListBox)F(idf, "specListBox")).Items[0].ToString());
			}
		}

		[Test]
		public void RestoreAddsMissingRowsAndOverwritesOnlyWithUpdateExisting()
		{
			WriteBackup();
			string seed = Rows();
			In("sk-SK", delegate { Assert.AreEqual(rs[781] + "\n", Restore(false)); });
			string kept = seed.Replace("SM,200,", "SM,150,5.5;SM,200,").Replace("N02,18,", "N01,60,9,9,9,9,9,9,9,9,9,9,9;N02,18,");
			Assert.AreEqual(kept, Rows());
			Assert.AreEqual(rs[781] + "\n", Restore(true));
			Assert.AreEqual(kept.Replace("SM,Spruce,Picea abies", "SM,Fir,Abies alba").Replace("SM,100,3.5", "SM,100,9.5")
				.Replace("Softwood boards,100,600,25,20,10", "Boards,1,2,3,4,5").Replace("N01,12,1,1,75,200,25,75,2,1,150,3,2", "N01,12,9,9,9,9,9,9,9,9,9,9,9"), Rows());
		}
	}
}
