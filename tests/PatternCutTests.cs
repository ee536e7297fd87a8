/*
 * Checks the pattern-cut optimization of PatternCutLog on the seed data against hand-computed
 * results, then its drawing and PatternCutForm. Log builds one fixed log that each test varies.
 * Sizes reduces a board list to norm-size strings. F and Pick reach the form's private fields
 * through reflection so the tests can drive its controls as a user would. The database is rebuilt
 * only once for the fixture, so tests that change stored rows or parameters undo the change
 * themselves.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;
using Fenrobex.Quarotix.cut;
using Fenrobex.Quarotix.data;
using Fenrobex.Quarotix.woodbase;

namespace Fenrobex.Tests
{
	/// <summary>
	/// Pattern-cut optimization (issue 7) on the seed data: spruce SM, norm N01.
	/// Hand check of 50x250/400, taper 1, saw 3: s1 = 7.75, SED = ceil(1.4142 * 257.75 / 10) = 37 cm,
	/// LED = 37 + 4 = 41, dD = 0.90, Ds = 0.94 * 370 = 347.8; lP = 0.7227 * 370 = 267.4,
	/// boards = round(267.4 / (52 + 3)) = 5, alpha = 5 * 55 + 3 = 278. Side I with 25 mm: KH 157.9 in
	/// the middle zone, 190.2 - 6.2 = 184 gives 175 wide; the next (KH 186.9) gets width 86 - 3 = 83,
	/// under the norm. Side II from 136: KH 165, 164.5 - 5.4 = 159 gives 150.
	/// </summary>
	[TestFixture]
	public class PatternCutTests
	{
		/// <summary>
		/// This runs once per fixture, not per test; this is why
		/// NormativeWidthOfMissingOrUnreadableThickness and PricesOnOpeningUseTheSavedCalculation
		/// clean up in finally.
		/// </summary>
		[TestFixtureSetUp] public void Fresh() { TestDb.Fresh(); }

		static PatternCutLog Log(int side1, int side2)
		{
			PatternCutLog p = new PatternCutLog("SM", new NormativeLength(100, 600, 25, 20, 10), "N01");
			p.BoardThickness = 50; p.BoardWidth = 250; p.BoardLength = 400; p.Taper = 1; p.SawBladeWidth = 3;
			p.SideI = p.SideII = true;
			// Slot 0 is the first side board and the other nine follow it. All ten slots get a
			// thickness, because a slot left at 0 makes the optimization do nothing.
			for (int i = 0; i < 10; i++) p.Side1BoardThickness[i] = i == 0 ? side1 : side2;
			return p;
		}

		static string Sizes(ArrayList boards)
		{
			string s = "";
			// GetNormSize gives thickness x width / length, as in "25x175/400".
			foreach (Board b in boards) s += b.GetNormSize() + " ";
			return s.Trim();
		}

		static object F(object o, string name)
		{
			// Only non-public instance fields are found; a wrong name gives a null FieldInfo and a
			// NullReferenceException.
			return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		static void Pick(object f, string combo, string item)
		{
			ComboBox c = (ComboBox)F(f, combo);
			// If the item is not listed, IndexOf gives -1, and that clears the selection instead
			// of throwing.
			c.SelectedIndex = c.Items.IndexOf(item);
		}

		[Test]
		public void OptimizesHandCheckedLog()
		{
			PatternCutLog p = Log(25, 25);
			p.DoOptimization();
			// The five values are compared as one array, so a failure shows all of them together.
			Assert.AreEqual(new double[] { 37, 41, 5, 278, 66 }, new double[] { p.SED, p.LED, p.BoardNumber, p.Alpha, p.R2 });
			Assert.AreEqual(347.8, p.Ds, 1e-9);
			Assert.AreEqual("25 - 250 - 25", p.BladesI);
			Assert.AreEqual("25 - 50 - 50 - 50 - 50 - 50 - 25", p.BladesII);
			Assert.AreEqual("25x175/400 | 25x150/400", Sizes(p.BoardFirstPassSide) + " | " + Sizes(p.BoardSecondPassSide));
			// The centre is 5 boards of 0.05 x 0.25 x 4 m, which is 0.25 m³. Each side board is
			// counted twice: 2 x 0.025 x 0.175 x 4 = 0.035 and 2 x 0.025 x 0.15 x 4 = 0.03.
			Assert.AreEqual(0.25 + 0.035 + 0.03, p.TimberVolumeTotal, 1e-9);
			// The radius 0.195 m is half of the 39 cm mean of SED 37 and LED 41, so the yield is
			// the timber volume over a 4 m cylinder of that mean diameter.
			Assert.AreEqual(0.315 / (Math.PI * 0.195 * 0.195 * 4), p.QuantitativeYield, 1e-9);
		}

		[Test]
		public void SidesOffCutOnlyTheCentre()
		{
			PatternCutLog p = Log(25, 25);
			p.SideI = p.SideII = false;
			p.DoOptimization();
			Assert.AreEqual("250|50 - 50 - 50 - 50 - 50|0|0", p.BladesI + "|" + p.BladesII + "|" + p.BoardFirstPassSide.Count + "|" + p.BoardSecondPassSide.Count);
			Assert.AreEqual(0.25, p.TimberVolumeTotal, 1e-9);
		}

		[Test]
		public void SideBoardWidthFollowsItsOwnThicknessNorm()
		{
			// 12 mm boards: KH 173.4 (middle zone) 121.5 wide gives 100; KH 189 (g 0.51) 88.8 - 3.1 = 85.7
			// and length 0.44 * 400 = 176: 75/175 by the 12 mm norm (from 75), nothing by the 25 mm one (from 100).
			PatternCutLog p = Log(25, 12);
			p.DoOptimization();
			Assert.AreEqual("25x175/400 12x100/400 12x75/175", Sizes(p.BoardFirstPassSide));
		}

		[Test]
		public void UserSedReplacesTheComputedOne()
		{
			PatternCutLog p = Log(25, 25);
			// The user's SED replaces the computed one, while SED_STD keeps the computed 370. LED
			// still follows as SED + 4.
			p.SED_U = 40;
			p.DoOptimization();
			// lP = 0.7645 * 400 = 305.8, round(305.8 / 55) = 6 boards
			Assert.AreEqual(new double[] { 40, 370, 44, 6 }, new double[] { p.SED, p.SED_STD, p.LED, p.BoardNumber });
		}

		[Test]
		public void UnsetSideThicknessOptimizesNothing()
		{
			PatternCutLog p = Log(25, 25);
			string events = "";
			p.OnOptimizeDone += delegate { events += "done"; };
			p.OnNothingOptimize += delegate { events += "nothing"; };
			// One zero slot among the side thicknesses raises only OnNothingOptimize;
			// OnOptimizeDone is not raised.
			p.Side1BoardThickness[3] = 0;
			p.DoOptimization();
			Assert.AreEqual("nothing", events);
		}

		/// <summary>
		/// A thickness not in the norm rounds to 0; a norm row that cannot be read leaves the shared
		/// connection closed.
		/// </summary>
		[Test]
		public void NormativeWidthOfMissingOrUnreadableThickness()
		{
			// 7 mm is not a thickness of N01, so the rounded width is 0.
			Assert.AreEqual(0, new NormativeWidth("N01").NormativeRound(7, 100));
			// The N09 row sets only its norm and thickness, so reading its other columns fails.
			TestDb.Execute("insert into THICKNESS (TH_NORM_NUMBER, TH_THICKNESS) values ('N09', 30)");
			try
			{
				Assert.Throws<FormatException>(delegate { new NormativeWidth("N09"); });
				// The shared connection must be closed after the failure; opening a DbConnection
				// that is already open throws, which would break every later fill.
				Assert.AreEqual(ConnectionState.Closed, DataCore.QuarotixDBConnection.State);
			}
			finally { TestDb.Execute("delete from THICKNESS where TH_NORM_NUMBER = 'N09'"); }
		}

		[Test]
		public void DrawsCentreBoardsWithHeight()
		{
			PatternCutLog p = Log(25, 25);
			p.DoOptimization();
			PatternCutDraw d = new PatternCutDraw();
			Bitmap bmp = new Bitmap(400, 400);
			d.Optimizer = p;
			d.LogLineThickness = 2; d.PrismLineColor = Color.Blue;  // as the form's designer sets them
			d.PatternImage = bmp;
			d.RedrawPattern();
			int green = 0;
			for (int x = 0; x < 400; x++)
				for (int y = 0; y < 400; y++)
				{
					Color c = bmp.GetPixel(x, y);
					// Only strongly green pixels are counted. More than 4000 of them in a 400 x
					// 400 image means the centre boards are filled areas, not just outlines.
					if (c.G > c.R + 40 && c.G > c.B + 40) green++;
				}
			Assert.Greater(green, 4000);
		}

		[Test]
		public void FormOpensAndOptimizesOnFreshDatabase()
		{
			// The constructor already runs an optimization, which the test reads back from the
			// private pcl field.
			using (PatternCutForm f = new PatternCutForm())
			{
				PatternCutLog p = (PatternCutLog)F(f, "pcl");
				Assert.Greater(p.BoardNumber, 0);
				Assert.AreEqual(p.BoardNumber.ToString(), ((Label)F(f, "boardNumber")).Text);
				Assert.AreEqual(p.BoardFirstPassSide.Count, ((TIMBERDataSet)F(f, "TimberDS")).TIMBER.Rows.Count);
				// Opening the form on a fresh database leaves the labour costs at "0".
				Assert.AreEqual("0", new SystemParameters()["_LABOURCOSTS"]);
			}
		}

		/// <summary>The opening log, BK 12x75/100, has no side boards: its empty pass grids take the focus.</summary>
		[Test]
		public void EmptyPassGridsTakeTheFocus()
		{
			using (PatternCutForm f = new PatternCutForm())
			{
				// Show gives the controls handles. Each DoEvents lets the focus messages reach the
				// empty grids, and the test passes if nothing throws.
				f.Show();
				Assert.AreEqual(0, ((TIMBERDataSet)F(f, "TimberDS")).TIMBER.Rows.Count + ((TIMBERDataSet)F(f, "TimberDS2")).TIMBER.Rows.Count);
				((Control)F(f, "timberPass1")).Focus();
				Application.DoEvents();
				((Control)F(f, "timberPass2")).Focus();
				Application.DoEvents();
			}
		}

		/// <summary>A first d too small to cut goes back to the d of the form's opening optimization.</summary>
		[Test]
		public void TooSmallFirstDGoesBackToTheLastOptimization()
		{
			using (PatternCutForm f = new PatternCutForm())
			{
				NumericUpDown d = (NumericUpDown)F(f, "sed_u");
				decimal opened = d.Value;
				// 5 is too small to cut, so the form puts back the value of its opening
				// optimization.
				d.Value = 5;
				PatternCutLog p = (PatternCutLog)F(f, "pcl");
				Assert.AreEqual(opened, d.Value);
				Assert.Greater(p.BoardNumber, 0);
				Assert.AreEqual(p.BoardNumber.ToString(), ((Label)F(f, "boardNumber")).Text);
			}
		}

		[Test]
		public void PricesOnOpeningUseTheSavedCalculation()
		{
			SystemParameters sp = new SystemParameters();
			// The total costs are labour plus burden, 450.5 + 80 = 530.5. The finally block puts
			// all three back to "0", the fresh value that FormOpensAndOptimizesOnFreshDatabase
			// expects.
			sp["_LABOURCOSTS"] = "450.5"; sp["_BURDENRATE"] = "80"; sp["_PROFIT"] = "15";
			try
			{
				using (PatternCutForm f = new PatternCutForm())
					Assert.AreEqual("530.5 80", ((TextBox)F(f, "totCosts")).Text + " " + ((TextBox)F(f, "netProfitTxt")).Text);
			}
			finally { sp["_LABOURCOSTS"] = sp["_BURDENRATE"] = sp["_PROFIT"] = "0"; }
		}

		[Test]
		public void EqualAndDecreasingSideThicknesses()
		{
			using (PatternCutForm f = new PatternCutForm())
			{
				// With the step mode, the side thicknesses decrease from the first one; with the
				// equal mode, the first one repeats.
				Pick(f, "thicknessComboBox1", "50");
				((RadioButton)F(f, "widthStepRadio")).Checked = true;
				((ComboBox)F(f, "thicknessCentralCB1")).SelectedIndex = 3;
				int[] t = ((PatternCutLog)F(f, "pcl")).Side1BoardThickness;
				Assert.AreEqual("25 19 16 12 12", t[0] + " " + t[1] + " " + t[2] + " " + t[3] + " " + t[4]);
				((RadioButton)F(f, "widthEqualRadio")).Checked = true;
				t = ((PatternCutLog)F(f, "pcl")).Side1BoardThickness;
				Assert.AreEqual("25 25 25 25 25", t[0] + " " + t[1] + " " + t[2] + " " + t[3] + " " + t[4]);
			}
		}

		[Test]
		public void PriceTabRecounts()
		{
			using (PatternCutForm f = new PatternCutForm())
			{
				Pick(f, "thicknessComboBox1", "50");
				Pick(f, "widthComboBox", "250");
				Pick(f, "lengthCombo", "400");
				PatternCutLog p = (PatternCutLog)F(f, "pcl");
				((TextBox)F(f, "materPrice")).Text = "1000";
				// The price entered for the log is spread over the timber: 1000 x log volume /
				// timber volume, rounded to a whole number.
				double mat = Math.Round(1000 * p.LogVolume / p.TimberVolumeTotal, 0);
				Assert.AreEqual(mat.ToString(), ((TextBox)F(f, "matPrice")).Text);
				((NumericUpDown)F(f, "profitValueNum")).Value = 10;
				Assert.AreEqual(Math.Round(mat * 0.1).ToString(), ((TextBox)F(f, "netProfitTxt")).Text);
				((CheckBox)F(f, "cbUser")).Checked = true;
				((TextBox)F(f, "cbPrice")).Text = "2000";
				// sb is the side boards' share of the timber volume. The sale price must equal
				// 2000 x (1 - sb) + sbPrice x sb, and the assertion solves that for sbPrice.
				double sb = (p.BoardFirstVolume + p.BoardSecondVolume) / p.TimberVolumeTotal;
				double sale = mat + Math.Round(mat * 0.1);
				Assert.AreEqual(Math.Round((sale - 2000 * (1 - sb)) / sb, 0).ToString(), ((TextBox)F(f, "sbPrice")).Text);
			}
		}
	}
}
