using System;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Fenrobex.Quarotix.cut;
using Fenrobex.Quarotix.data;
using Fenrobex.Quarotix.gui.controls;
using Fenrobex.Quarotix.gui.core;
using Fenrobex.ZalraNex.Localization;
using NUnit.Framework;

namespace Fenrobex.Tests
{
	/// <summary>
	/// The base-data screens' save paths behind the demo check: each test calls the detail forms'
	/// OK handlers, the grids, typed DataSets and DataCore in the order the screen's handler does
	/// (SpeciesForm, AdditionsForm and NormativeForm stop at the demo warning, so their steps are
	/// taken here; ThicknessForm, SysParmForm and ExchangeRateForm are built and their own save
	/// methods called), then reads the table back through DataCore.
	/// </summary>
	[TestFixture]
	public class BaseDataTests
	{
		[SetUp]
		public void Fresh()
		{
			TestDb.Fresh();
			DataCore.Demo(false);
			// the program's culture (WinMain), in which the screens format and parse dates and numbers
			Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
		}

		/// <summary>Calls a form's private handler or method.</summary>
		static object call(object o, string name, params object[] args)
		{
			return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
		}

		static object field(object o, string name)
		{
			return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		/// <summary>Presses OK of a detail form whose input passes its checks.</summary>
		static void ok(Form detail)
		{
			call(detail, "okButton_Click", null, EventArgs.Empty);
			Assert.AreEqual(DialogResult.OK, detail.DialogResult);
		}

		private Form host;

		/// <summary>Shows controls in a form, as a screen holds them, so that their bindings work.</summary>
		private void hosted(params Control[] controls)
		{
			host = new Form();
			host.Controls.AddRange(controls);
			host.Show();
		}

		[TearDown]
		public void CloseHost()
		{
			if (host != null) host.Dispose();
			host = null;
		}

		/// <summary>
		/// In demo the screen's controls stay locked after Mono's grid reports its data source again
		/// when the shown form makes its handle.
		/// </summary>
		[Test]
		public void DemoKeepsSpeciesDeleteAndSaveDisabled()
		{
			System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer();
			answer.Interval = 100;
			answer.Tick += delegate { foreach (Form f in new System.Collections.ArrayList(Application.OpenForms)) if (f.Modal) f.DialogResult = DialogResult.OK; };
			answer.Start();
			SpeciesForm form = new SpeciesForm();
			answer.Dispose();
			form.Show();
			Assert.IsFalse(((Control)field(form, "deleteButton")).Enabled || ((Control)field(form, "saveButton")).Enabled);
			form.Dispose();
		}

		[Test]
		public void SpeciesAdd()
		{
			SpeciesGrid grid = new SpeciesGrid();
			hosted(grid);
			SpeciesDetailForm sdg = new SpeciesDetailForm();
			sdg.SpeciesDS = grid.SpeciesDS;
			sdg.speciesDetails.sp_id.Text = "LA";
			sdg.speciesDetails.sp_Name.Text = "Larch";
			sdg.speciesDetails.sp_LatinName.Text = "Larix decidua";
			ok(sdg);
			grid.SpeciesDS.SPECIES.AddSPECIESRow((string)sdg.speciesDetails.sp_id, (string)sdg.speciesDetails.sp_Name, (string)sdg.speciesDetails.sp_LatinName, 0);
			DataCore.UpdateSpecies(grid.SpeciesDS.SPECIES.GetChanges());
			grid.SpeciesDS.AcceptChanges();
			grid.LoadData();
			Assert.AreEqual("Larix decidua", grid.DV[grid.DV.Find("LA")]["SP_LATINNAME"]);
		}

		[Test]
		public void SpeciesEditTypedInDetailIsSaved()
		{
			SpeciesGrid grid = new SpeciesGrid();
			SpeciesDetail detail = new SpeciesDetail();
			hosted(grid, detail);
			detail.sp_Name.DataBindings.Add("Text", grid.DV, "SP_NAME");
			grid.MoveCursorTo(grid.DV.Find("BO"));
			detail.sp_Name.Text = "Scots pine";
			// leaving the field for Save validates it, which writes the binding's value
			detail.sp_Name.DataBindings[0].WriteValue();
			Assert.IsTrue(grid.SpeciesDS.HasChanges());
			DataCore.UpdateSpecies(grid.SpeciesDS.SPECIES.GetChanges());
			grid.SpeciesDS.AcceptChanges();
			grid.LoadData();
			Assert.AreEqual("Scots pine", grid.SpeciesDS.SPECIES.FindBySP_ID("BO").SP_NAME);
		}

		[Test]
		public void SpeciesDelete()
		{
			SpeciesGrid grid = new SpeciesGrid();
			hosted(grid);
			grid.MoveCursorTo(grid.DV.Find("BK"));
			grid.DV.Delete(grid.CurrentRowIndex);
			DataCore.UpdateSpecies(grid.SpeciesDS.SPECIES.GetChanges());
			grid.SpeciesDS.AcceptChanges();
			grid.LoadData();
			Assert.AreEqual(2, grid.DV.Count);
			Assert.AreEqual(-1, grid.DV.Find("BK"));
		}

		/// <summary>SpeciesDetailForm shows 103 for an id its DataSet already holds.</summary>
		[Test]
		public void SpeciesDuplicateIdIsFoundForMessage103()
		{
			SpeciesDetailForm sdg = new SpeciesDetailForm();
			sdg.SpeciesDS = new SpeciesGrid().SpeciesDS;
			sdg.speciesDetails.sp_id.Text = "SM";
			SPECIESDataSet.SPECIESRow species = sdg.SpeciesDS.SPECIES.FindBySP_ID(sdg.speciesDetails.sp_id.Text);
			Assert.AreEqual("SM Spruce already exists", string.Format(new ResourceString()[103], species.SP_ID, species.SP_NAME));
		}

		/// <summary>SpeciesDetailForm shows what HasErrors gives before it looks for a duplicate.</summary>
		[Test]
		public void SpeciesBlankIdIsAnError()
		{
			SpeciesDetail detail = new SpeciesDetail();
			detail.sp_id.Text = "  ";
			Assert.AreEqual(new ResourceString()[105], detail.HasErrors());
		}

		[Test]
		public void AllowanceAdd()
		{
			AdditionsGrid grid = new AdditionsGrid();
			hosted(grid);
			SpeciesComboBox species = new SpeciesComboBox();
			species.SelectedIndex = species.Items.IndexOf("SM - Spruce");
			DataView dv = new DataView(grid.AdditionsDS.ADDITIONS);
			dv.RowFilter = string.Format("ADD_SPECIESID='{0}'", species.SpeciesID);
			dv.Sort = "ADD_SIZE";
			AdditionsDetailForm add = new AdditionsDetailForm();
			add.AddtionsDS = grid.AdditionsDS;
			add.sp_id = species.SpeciesID;
			add.AdditionsDetail1.add_Size.Text = "150";
			add.AdditionsDetail1.add_Adition.Text = (5.5).ToString();
			ok(add);
			grid.AdditionsDS.ADDITIONS.AddADDITIONSRow(species.SpeciesID, (int)add.AdditionsDetail1.add_Size, (double)add.AdditionsDetail1.add_Adition);
			DataCore.UpdateAdditions(dv.Table.GetChanges());
			dv.Table.AcceptChanges();
			Assert.AreEqual(4, dv.Find((int)add.AdditionsDetail1.add_Size));
			Assert.AreEqual(5.5, new AdditionsGrid().AdditionsDS.ADDITIONS.FindByADD_SPECIESIDADD_SIZE("SM", 150).ADD_ADDITION);
		}

		/// <summary>AdditionsDetailForm shows 1001 for an empty size and stays open.</summary>
		[Test]
		public void AllowanceEmptySizeIsAnError()
		{
			AdditionsDetailForm add = new AdditionsDetailForm();
			add.AddtionsDS = new AdditionsGrid().AdditionsDS;
			add.sp_id = "SM";
			add.AdditionsDetail1.add_Adition.Text = "3";
			Assert.AreEqual(new ResourceString()[1001] + "\n", SettingsBackupTests.Click(add, "okButton_Click"));
			Assert.AreNotEqual(DialogResult.OK, add.DialogResult);
		}

		/// <summary>With no species and no norms the combo boxes that list them open empty.</summary>
		[Test]
		public void EmptySpeciesAndNormsListNothing()
		{
			TestDb.Execute("delete from ADDITIONS", "delete from THICKNESS", "delete from SPECIES", "delete from NORMATIVES");
			Assert.AreEqual(-1, new SpeciesComboBox().SelectedIndex);
			Assert.AreEqual(-1, new NormativesComboBox().SelectedIndex);
		}

		/// <summary>
		/// A number typed with spaces passes NormativesDetailForm's trimmed checks; the norm and the
		/// thicknesses that ThicknessForm adds for NormativeForm's trimmed number must meet.
		/// </summary>
		[Test]
		public void NormAddThenItsThicknessAdd()
		{
			NormativesGrid grid = new NormativesGrid();
			NormativeDetail shown = new NormativeDetail();
			hosted(grid, shown);
			grid.LoadData();
			NormativesDetailForm nf = new NormativesDetailForm();
			nf.NormativesDS = grid.NormativeDS;
			NormativeDetail d = nf.normativeDetail1;
			d.norm_Number.Text = " N03 ";
			d.norm_Desc.Text = "Beams";
			d.norm_Length.Text = "200";
			d.norm_Length_To.Text = "800";
			d.norm_Round.Text = "50";
			d.norm_Length_plus.Text = "30";
			d.norm_Length_minus.Text = "0";
			ok(nf);
			grid.NormativeDS.NORMATIVES.AddNORMATIVESRow(d.norm_Number.Text.Trim(), (string)d.norm_Desc, (int)d.norm_Length,
				(int)d.norm_Length_To, (int)d.norm_Round, (int)d.norm_Length_plus, (int)d.norm_Length_minus);
			DataCore.UpdateNormatives(grid.NormativeDS.NORMATIVES.GetChanges());
			grid.NormativeDS.AcceptChanges();
			grid.LoadData();
			shown.norm_Number.DataBindings.Add("Text", grid.DV, "NORM_NUMBER");
			grid.MoveCursorTo(grid.DV.Find(d.norm_Number.Text.Trim()));

			ThicknessForm tf = new ThicknessForm(shown.norm_Number.Text.Trim());
			ThicknessGrid thicknesses = (ThicknessGrid)field(tf, "thicknessGrid1");
			Assert.AreEqual(0, thicknesses.DV.Count);
			tf.Show();  // the empty grid, the form's first control, takes the focus
			Application.DoEvents();
			ThicknessDetailForm thdf = new ThicknessDetailForm();
			thdf.ThicknessDS = thicknesses.ThicknessDS;
			thdf.NormID = (string)field(tf, "NormID");
			ThicknessDetail t = thdf.thicknessDetail1;
			t.ThThickness.Text = "100";
			t.ThWidthFrom.Text = "100";
			t.ThWidthTo.Text = "300";
			t.ThWidthStep.Text = "50";
			ok(thdf);
			thicknesses.ThicknessDS.THICKNESS.AddTHICKNESSRow(thdf.NormID, (int)t.ThThickness, (int)t.thThicknessPlus, (int)t.thThicknessMinus,
				(int)t.ThWidthFrom, (int)t.ThWidthTo, (int)t.ThWidthStep, (int)t.ToleranceFrom1, (int)t.TolerancePlus1,
				(int)t.ToleranceMinus1, (int)t.ToleranceFrom2, (int)t.TolerancePlus2, (int)t.ToleranceMinus2);
			call(tf, "saveChanges");
			thicknesses.LoadData(thdf.NormID);
			Assert.AreEqual(0, thicknesses.DV.Find((string)t.ThThickness));
			tf.Dispose();

			ThicknessGrid ofNorm = new ThicknessGrid();
			ofNorm.LoadData((string)grid.DV[grid.CurrentRowIndex]["NORM_NUMBER"]);
			Assert.AreEqual(1, ofNorm.DV.Count);
			Assert.AreEqual(300, ofNorm.DV[0]["TH_WIDTH_TO"]);
		}

		/// <summary>ThicknessDetailForm shows 109 for a thickness the norm's table already holds.</summary>
		[Test]
		public void ThicknessInNormIsFoundForMessage109()
		{
			ThicknessForm tf = new ThicknessForm("N01");
			ThicknessDetailForm thdf = new ThicknessDetailForm();
			thdf.ThicknessDS = ((ThicknessGrid)field(tf, "thicknessGrid1")).ThicknessDS;
			thdf.NormID = "N01";
			thdf.thicknessDetail1.ThThickness.Text = "25";
			THICKNESSDataSet.THICKNESSRow thRow = thdf.ThicknessDS.THICKNESS.FindByTH_NORM_NUMBERTH_THICKNESS(thdf.NormID, int.Parse(thdf.thicknessDetail1.ThThickness.Text.Trim()));
			Assert.AreEqual("Thickness 25 already exists in normative N01.", string.Format(new ResourceString()[109], thRow.TH_THICKNESS, thRow.TH_NORM_NUMBER));
			tf.Dispose();
		}

		/// <summary>Calculations keeps a profit within the 0-100 % that the pattern cut takes.</summary>
		[Test]
		public void CalculationsProfitFitsThePatternCut()
		{
			using (CalculationSettingsForm form = new CalculationSettingsForm())
			{
				((TextBox)field(form, "profit")).Text = "150";
				call(form, "OkButton_Click", null, EventArgs.Empty);
			}
			using (PatternCutForm f = new PatternCutForm())
				Assert.AreEqual(100, ((NumericUpDown)field(f, "profitValueNum")).Value);
		}

		[Test]
		public void SysParmAdd()
		{
			SysParmForm form = new SysParmForm();
			SysParmGrid grid = (SysParmGrid)field(form, "sysParmGrid1");
			SysParmDetailForm detail = new SysParmDetailForm();
			detail.SysParmDS = grid.SysParmDS;
			detail.sysParmDetail1.sys_id.Text = "TEST";
			detail.sysParmDetail1.sys_value.Text = "1";
			detail.sysParmDetail1.sys_comment.Text = "test row";
			ok(detail);
			grid.SysParmDS.SYSPARM.AddSYSPARMRow((string)detail.sysParmDetail1.sys_id, (string)detail.sysParmDetail1.sys_value, (string)detail.sysParmDetail1.sys_comment);
			call(form, "saveChanges");
			grid.LoadData();
			Assert.AreEqual("test row", grid.DV[grid.DV.Find("TEST")]["SYS_COMMENT"]);
			form.Dispose();
		}

		[Test]
		public void ExchangeRateAdd()
		{
			ExchangeRateForm form = new ExchangeRateForm();
			ExchangeRateGrid grid = (ExchangeRateGrid)field(form, "ExchangeGrid");
			ExchangeRateDetailForm exchangeDF = new ExchangeRateDetailForm();
			exchangeDF.ExchangeDS = grid.ExchangeDS;
			ExchangeRateDetail d = exchangeDF.exchangeRateDetail1;
			d.Currency.CURRENCY = "SKK";
			d.ValidFrom.Value = new DateTime(2009, 1, 1);
			d.Unit.Text = "1";
			d.Rate.Text = (30.126).ToString();
			ok(exchangeDF);
			grid.ExchangeDS.EXCHANGERATES.AddEXCHANGERATESRow(d.Currency.CURRENCY, d.ValidFrom.Value, short.Parse(d.Unit.Text), double.Parse(d.Rate.Text));
			call(form, "saveChanges");
			grid.LoadData();
			Assert.AreEqual(3, grid.DV.Count);
			Assert.AreEqual(30.126, grid.ExchangeDS.EXCHANGERATES.Rows.Find(new object[] { "SKK", new DateTime(2009, 1, 1) })["RATE"]);
			form.Dispose();
		}
	}
}
