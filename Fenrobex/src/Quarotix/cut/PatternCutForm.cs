/*
 * Interactive pattern-cut calculator. The left panel collects species, norm, main board thickness,
 * width, length, side-board thicknesses and which passes to cut. Each relevant change builds a new
 * PatternCutLog optimizer through recountLogSize and runs it. The optimizer's completion callback,
 * pcl_OnOptimizeDone, copies its results into the labels, the two per-pass board grids, the 2D
 * drawing, the 3D view and the price tab. The price tab is recalculated by priceRecount from the
 * optimizer's volumes plus labour, burden and profit values read from system parameters at
 * construction. Handlers share the doRecount flag, so a change that sets several combo boxes at
 * once triggers one recount instead of one per control.
 */
using System;
using System.IO;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using Fenrobex.Quarotix.core;
using Fenrobex.Quarotix.data;
using Fenrobex.Quarotix.woodbase;
using Fenrobex.Quarotix.gui.controls;
using Fenrobex.ZalraNex.Gui; 
using Fenrobex.ZalraNex.Localization;
using Fenrobex.Quarotix.Lib3D;
using Tao.OpenGl;
using Path=System.IO.Path;
using Fenrobex.CutLog.Properties;

namespace Fenrobex.Quarotix.cut
{
	/// <summary>
	/// Controls are built in InitializeComponent, then the constructor loads settings and starts
	/// the first optimization. pcl holds the most recently built optimizer, which the drawing
	/// helper and the 3D view read.
	/// </summary>
	public sealed class PatternCutForm : QuarotixForm
	{


		/// <summary>
		/// Labour cost from the LabourCosts system parameter; priceRecount uses it unchanged as the
		/// labour cost per cubic metre of timber.
		/// </summary>
		private double labCosts=0;
		/// <summary>
		/// Profit percentage, loaded with int.Parse in the constructor and afterwards kept in step
		/// with profitValueNum by profit_Changed.
		/// </summary>
		private double profit=0;
		/// <summary>
		/// Burden amount from the BurdenRate system parameter, added as-is to the total cost in
		/// priceRecount.
		/// </summary>
		private double burder=0;
		/// <summary>
		/// Sum of burden, material and labour per m3, set by priceRecount; it is the base for both
		/// the net profit and the achieved-profit percentage.
		/// </summary>
		private double totalCosts=0;
		private double netProfit=0;
		private double salePrice=0;
		/// <summary>
		/// Per-m3 prices of side and center boards. priceRecount computes each one, unless its user
		/// check box is ticked; then the value comes from the price box's TextChanged handler.
		/// </summary>
		private double sideBoardPrice=0;
		private double centerBoardPrice=0;
		/// <summary>
		/// Center-board quantity in m3 taken from qtyText; qtySideBoard is derived from it in
		/// proportion to the side/center volume shares.
		/// </summary>
		private double qty=0;
		private double qtySideBoard=0; 
		private double centerTotalPrice=0;
		private double sideTotalPrice=0;
		private double labourTotal=0;
		private double logMaterialPrice=0;
		private double materialPrice=0;
	

		private System.Windows.Forms.Panel leftPanel;
		private System.Windows.Forms.GroupBox logDetGrp;
		private Fenrobex.Quarotix.gui.controls.SpeciesComboBox speciesComboBox1;
		private Fenrobex.Quarotix.gui.controls.NormativesComboBox normativesComboBox1;
		private System.Windows.Forms.Label laNormDesc;
		private Fenrobex.Quarotix.gui.controls.ThicknessComboBox thicknessComboBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox widthComboBox;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private Fenrobex.Quarotix.woodbase.NormativeLength length;
		private Fenrobex.ZalraNex.Gui.NumEdit taper;
		private System.Windows.Forms.Label label10;
		private Fenrobex.ZalraNex.Gui.NumEdit led;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label ds;
		private System.Windows.Forms.Label prismHeightLabel;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label prismHeight;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.GroupBox sysParmGrp;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label sawBladeWidthLbl;
		private System.Windows.Forms.Label sawBladeWdth;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label v1ValueLbl;
		private System.Windows.Forms.Label v1Lbl;
		private System.Windows.Forms.Label r1Lbl;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label r1ValueLbl;
		private Fenrobex.Quarotix.gui.controls.QuarotixDataGrid timberPass1;
		/// <summary>
		/// Saw blade width in mm, read from SAW_BLADE_WIDTH (default 3) and passed to every
		/// optimizer the form builds.
		/// </summary>
		private double sawBladeWidth;
		/// <summary>
		/// Backing data for the first- and second-pass grids; created on first use in
		/// pcl_OnOptimizeDone and refilled after every optimization.
		/// </summary>
		private Fenrobex.Quarotix.data.TIMBERDataSet TimberDS;
		private Fenrobex.Quarotix.data.TIMBERDataSet TimberDS2;
		private Fenrobex.ZalraNex.Localization.ResourceString rs;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label dd;
		private System.Windows.Forms.ComboBox lengthCombo;
		private System.Windows.Forms.Splitter splitter1;
		private Fenrobex.Quarotix.gui.controls.ThicknessComboBox thicknessCentralCB1;
		private Fenrobex.Quarotix.gui.controls.ThicknessComboBox thicknessCentralCB2;
		private Fenrobex.Quarotix.gui.controls.ThicknessComboBox thicknessCentralCB3;
		private Fenrobex.Quarotix.gui.controls.ThicknessComboBox thicknessCentralCB4;
		private Fenrobex.Quarotix.gui.controls.ThicknessComboBox thicknessCentralCB5;
		/// <summary>
		/// Optimizer from the latest recount or profiling run; priceRecount, the cell formatter and
		/// the 3D paint handler all read it.
		/// </summary>
		private Fenrobex.Quarotix.woodbase.PatternCutLog pcl;
		private System.Windows.Forms.RadioButton widthCustomRadio;
		private System.Windows.Forms.RadioButton widthEqualRadio;
		private System.Windows.Forms.RadioButton widthStepRadio;
		private System.Windows.Forms.GroupBox timberDetGrp;
		private System.Windows.Forms.GroupBox sideBoardThicknessGrp;
		private System.Windows.Forms.Panel timberRequestPanel;
		private System.Windows.Forms.Panel timberThicknessPanel;
		private System.Windows.Forms.Panel panelLogDetail;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TabPage tabPage3;
		private Fenrobex.ZalraNex.Localization.Translator translator1;
		private System.Windows.Forms.Label bladesIpositions;
		private System.Drawing.Bitmap bmpBack;
		private Fenrobex.Quarotix.gui.controls.QuarotixDataGrid timberPass2;
		private System.Windows.Forms.Label bladesIIpositions;
		private System.Windows.Forms.Label boardNumber;
		private System.Windows.Forms.Label alphaLabel;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.Label r2ValueLbl;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.GroupBox pass1Grp;
		private System.Windows.Forms.GroupBox pass2Grp;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label41;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.PictureBox img;
		private Fenrobex.Quarotix.woodbase.PatternCutDraw patternCutDraw1;
		private System.Windows.Forms.SaveFileDialog imageSaveDialog;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Label volumeSide1Pass;
		private System.Windows.Forms.Label label43;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.Label volumeSide2Pass;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.Label label47;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.Label label48;
		private System.Windows.Forms.Label label49;
		private System.Windows.Forms.Label label50;
		private System.Windows.Forms.Label label51;
		private System.Windows.Forms.Label label53;
		private System.Windows.Forms.Label label54;
		private System.Windows.Forms.Label label55;
		private System.Windows.Forms.Label centralTimberVolume;
		private System.Windows.Forms.Label qtyYield;
		private System.Windows.Forms.Label label52;
		private System.Windows.Forms.Label logVolume;
		private System.Windows.Forms.Label label56;
		private System.Windows.Forms.Label timberVolumeTotal;
		private System.Windows.Forms.Label label58;
		private System.Windows.Forms.Label label59;
		private System.Windows.Forms.Label label60;
		/// <summary>
		/// Its DisableControls flag decides in printReport whether printing is allowed.
		/// </summary>
		private CutLogXmlFile xm;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage2;
		private Fenrobex.Quarotix.Lib3D.QuarotixBase3DControl view3D;
		private System.Windows.Forms.CheckBox sideI;
		private System.Windows.Forms.CheckBox sideII;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.NumericUpDown sed_u;


		private System.Windows.Forms.Panel results;
		/// <summary>
		/// While false, recountLogSize(object, EventArgs) does nothing; handlers clear it while
		/// they set several combo boxes and restore it before one explicit recount.
		/// </summary>
		private bool doRecount;
		private System.Windows.Forms.NumericUpDown qtyText;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.CheckBox sbUser;
		private System.Windows.Forms.CheckBox cbUser;
		private System.Windows.Forms.Label label57;
		private System.Windows.Forms.Label label61;
		private Fenrobex.ZalraNex.Gui.NumEdit cbTotalPriceTxt;
		private System.Windows.Forms.Label label62;
		private System.Windows.Forms.Label label63;
		private Fenrobex.ZalraNex.Gui.NumEdit qtySbTxt;
		private System.Windows.Forms.Label label64;
		private System.Windows.Forms.Label label65;
		private System.Windows.Forms.Label label66;
		private Fenrobex.ZalraNex.Gui.NumEdit sbTotalPriceTxt;
		private System.Windows.Forms.Label label67;
		private System.Windows.Forms.Label label68;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label69;
		private System.Windows.Forms.Label label70;
		private System.Windows.Forms.TextBox pmTimberVolumeTotal;
		private System.Windows.Forms.Label label71;
		private System.Windows.Forms.Label label72;
		private System.Windows.Forms.TextBox pmLogVolume;
		private System.Windows.Forms.Label label73;
		private System.Windows.Forms.Label label74;
		private System.Windows.Forms.TextBox centerBoardsVolume;
		private System.Windows.Forms.Label label75;
		private System.Windows.Forms.Label label76;
		private System.Windows.Forms.TextBox sideBoardsVolume;
		private System.Windows.Forms.Label label77;
		private System.Windows.Forms.Label label78;
		private System.Windows.Forms.Label label79;
		private System.Windows.Forms.Label label80;
		private System.Windows.Forms.Label label81;
		private Fenrobex.ZalraNex.Gui.NumEdit materPrice;
		private Fenrobex.ZalraNex.Gui.NumEdit sbPrice;
		private Fenrobex.ZalraNex.Gui.NumEdit cbPrice;
		private Fenrobex.ZalraNex.Gui.NumEdit newProfitTxt;
		private System.Windows.Forms.Label label82;
		private Fenrobex.ZalraNex.Gui.NumEdit totPriceTxt;
		private System.Windows.Forms.Label label83;
		private System.Windows.Forms.Label label84;
		private System.Windows.Forms.Label label85;
		private System.Windows.Forms.Label label86;
		private System.Windows.Forms.Label label90;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.NumericUpDown profitValueNum;
		private System.Windows.Forms.TextBox totCosts;
		private System.Windows.Forms.Label label91;
		private System.Windows.Forms.Label label87;
		private System.Windows.Forms.Label label88;
		private System.Windows.Forms.Label label89;
		private System.Windows.Forms.TextBox matPrice;
		private System.Windows.Forms.Label label92;
		private System.Windows.Forms.TextBox labourCosts;
		private Fenrobex.ZalraNex.Gui.NumEdit netProfitTxt;
		private Fenrobex.ZalraNex.Gui.NumEdit burderRate;
		private System.Windows.Forms.Label laCurrency1;
		private System.Windows.Forms.Label label93;
		private System.Windows.Forms.Label label94;
		private System.Windows.Forms.Label label95;
		private System.Windows.Forms.Label label96;
		private Fenrobex.ZalraNex.Gui.NumEdit salePriceTxt;
		private System.Windows.Forms.Label label97;
		private System.Windows.Forms.Label label98;
		private System.Windows.Forms.Label label99;
		private System.Windows.Forms.Label label100;
		private System.Windows.Forms.Label label105;
		private System.Windows.Forms.Label label106;
		private System.Windows.Forms.Label label101;
		private System.Windows.Forms.Label label102;
		private System.Windows.Forms.Label label103;
		private System.Windows.Forms.Label label104;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton tsbPrint;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem tsmSave;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem tsmPrint;

		/// <summary>
		/// Side-board volume shown here is the sum of the first- and second-pass volumes; the
		/// prices are recalculated from the new volumes at the end.
		/// </summary>
		private void priceModellingRefresh()
		{
			centerBoardsVolume.Text = pcl.CentralTimberVolume.ToString();
			sideBoardsVolume.Text = (pcl.BoardFirstVolume + pcl.BoardSecondVolume).ToString();
			pmTimberVolumeTotal.Text = pcl.TimberVolumeTotal.ToString();
			pmLogVolume.Text = pcl.LogVolume.ToString();
			priceRecount();
		}

		/// <summary>
		/// Computes per-m3 cost and sale price, then splits the sale price between center and side
		/// boards by their volume shares, so that the volume-weighted average of the two prices
		/// equals the sale price.
		/// </summary>
		private void priceRecount()
		{
			double sbRat = (pcl.BoardSecondVolume+pcl.BoardFirstVolume)/pcl.TimberVolumeTotal;  //poměr na objemu desek které jdou na boky bez středové,vydeleno celým objemem desek
			// Example: side volume 0.1 and total 0.4 give sbRat 0.25 and cbRat 0.75.
			double cbRat = 1-sbRat;
			labourTotal = labCosts;//casova prace na m3
			labourCosts.Text = labourTotal.ToString();
			// Log price per m3 is scaled by the log-to-timber volume ratio to get the material
			// cost per m3 of timber: price 2000, log 0.5 and timber 0.4 give 2500. Non-numeric
			// text makes double.Parse throw; matPrice_Changed resets such text to "0".
			materialPrice = Math.Round(double.Parse(materPrice.Text) * (pcl.LogVolume/pcl.TimberVolumeTotal),0);
			matPrice.Text = materialPrice.ToString();
			totalCosts = burder + materialPrice + labourTotal;//casova prace +cena celkem +reziny kalkulace je na jeden metr krychly!!!!!


			totCosts.Text = totalCosts.ToString();

			// Profit is a rounded percentage of total cost: costs 4000 at 10 % give 400, so the
			// sale price is 4400.
			netProfit = Math.Round(totalCosts * (profit/100));
			netProfitTxt.Text = netProfit.ToString();
			salePrice = netProfit + totalCosts;
			double calcSalesCB = salePrice;
			double calcSalesSB = salePrice;
			salePriceTxt.Text = salePrice.ToString();
			// Setting the box raises profit_Changed only when the value actually differs; that
			// handler reads the same value back and recounts once more.
			profitValueNum.Value = (decimal)profit;

			// qtyText is limited to 1..100000, so qty is never zero here.
			qty = (int)qtyText.Value;
			// Side quantity keeps the volume proportion: qty 3 with sbRat 0.25 and cbRat 0.75
			// gives 1.
			qtySideBoard = qty * sbRat/cbRat;
			qtySbTxt.Text = qtySideBoard.ToString();

			// With neither box ticked, both prices equal the sale price. With one price fixed by
			// the user, the other is solved from sale = center*cbRat + side*sbRat. With both
			// ticked, both keep the user values.
			if (!sbUser.Checked)
			{
				if (cbUser.Checked)
				{
			 
					// Example: sale 4400, center 4000, cbRat 0.75, sbRat 0.25 give (4400 - 3000) /
					// 0.25 = 5600.
					sideBoardPrice = (salePrice - centerBoardPrice*cbRat) / sbRat;
				}
				else
				{
					sideBoardPrice = calcSalesSB;
				}
			}

			if (!cbUser.Checked)
			{
				if (sbUser.Checked)
				{
					centerBoardPrice = (salePrice - sideBoardPrice*sbRat) / cbRat;
				}
				else
				{
					centerBoardPrice = calcSalesCB;
				}
			}
			// A zero share, such as sbRat 0 when there are no side boards, makes the solved price
			// infinite or NaN; 0 is shown instead.
			if (double.IsInfinity(sideBoardPrice) || double.IsNaN(sideBoardPrice))
				sideBoardPrice = 0;
			if (double.IsNaN(centerBoardPrice) || double.IsInfinity(centerBoardPrice))
				centerBoardPrice = 0;
			// Writing these boxes raises sbPrice_TextChanged and cbPrice_TextChanged, which parse
			// the rounded values back into the price fields and call priceRecount again.
			sbPrice.Text = Math.Round(sideBoardPrice, 0).ToString();
			cbPrice.Text = Math.Round(centerBoardPrice, 0).ToString();
			sideTotalPrice = qtySideBoard * sideBoardPrice;
			sbTotalPriceTxt.Text = Math.Round(sideTotalPrice,0).ToString();
			centerTotalPrice = qty * centerBoardPrice;
			cbTotalPriceTxt.Text = Math.Round(centerTotalPrice,0).ToString();

			// Average price per m3 over both quantities; it is compared with the total cost below.
			double averagePrice = (centerTotalPrice + sideTotalPrice) / (qty + qtySideBoard);
			totPriceTxt.Text = Math.Round(centerTotalPrice + sideTotalPrice, 0).ToString();
			// Achieved margin over total cost: an average of 4400 against costs of 4000 gives 10.
			double newProfit = Math.Round(averagePrice/totalCosts*100-100,0);
			newProfitTxt.Text = newProfit.ToString();

			// A margin of zero or less is shown on a MistyRose background.
			newProfitTxt.BackColor = newProfit > 0 ? Color.Gainsboro : Color.MistyRose;
		}

		/// <summary>
		/// When the material price text is not numeric it is replaced with "0", which raises this
		/// handler again before the outer recount runs.
		/// </summary>
		private void matPrice_Changed(object sender, System.EventArgs e)
		{
			try
			{
				logMaterialPrice = double.Parse(materPrice.Text);
			}
			catch (FormatException)
			{
				materPrice.Text = "0";
				logMaterialPrice = 0;
			}
			priceRecount();
		}

		/// <summary>
		/// Wired to qtyText.ValueChanged, so a quantity change only redistributes prices and runs
		/// no new optimization.
		/// </summary>
		private void priceRecount(object sender, System.EventArgs e)
		{
			priceRecount();
		}

		private void profit_Changed(object sender, System.EventArgs e)
		{
			profit = (double)profitValueNum.Value;
			priceRecount();
		}

		/// <summary>
		/// Ticking the box makes the center price editable, and the user's value then drives the
		/// split; unticking hands the price back to priceRecount.
		/// </summary>
		private void cbUser_CheckedChanged(object sender, System.EventArgs e)
		{
			cbPrice.ReadOnly = !cbUser.Checked;
			priceRecount();
		}

		/// <summary>
		/// Mirror of the center-board toggle for the side-board price.
		/// </summary>
		private void sbUser_CheckedChanged(object sender, System.EventArgs e)
		{
			sbPrice.ReadOnly = !sbUser.Checked;
			priceRecount();
		}

		/// <summary>
		/// int.Parse accepts whole numbers only, so a decimal, empty or other text gives a price of
		/// 0.
		/// </summary>
		private void cbPrice_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				centerBoardPrice = int.Parse(cbPrice.Text);
			}
			catch
			{
				centerBoardPrice = 0;
			}
			priceRecount();
		}

		private void sbPrice_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				sideBoardPrice = int.Parse(sbPrice.Text);
			}
			catch
			{
				sideBoardPrice = 0;
			}
			priceRecount();
		}

		/// <summary>
		/// Order matters here. The saw blade width is loaded before the norm handler starts the
		/// first optimization. The cost fields are read afterwards, so the earlier recounts priced
		/// with zeros until the final priceRecount.
		/// </summary>
		public PatternCutForm()
		{

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// In designer mode only the controls are built; settings, optimizer and drawing are
			// skipped.
			if (SystemParams.DesignMode) return;

			// White background bitmap the size of the picture box; a clone is displayed, so
			// bmpBack itself is not the shown image.
			bmpBack = new Bitmap(img.Width, img.Height);
			using (Graphics gBack = Graphics.FromImage(bmpBack)) gBack.Clear(Color.White);
			img.Image = (Bitmap)bmpBack.Clone();

			rs = new ResourceString();
			SystemParameters p = new SystemParameters();
			tabPage3.Text = rs[618];
			// A missing parameter is created with value 3 and a descriptive comment; an unparsable
			// stored value is overwritten with 3 below.
			if (p["SAW_BLADE_WIDTH"] == null) { p["SAW_BLADE_WIDTH"] = "3"; p.SetComment("SAW_BLADE_WIDTH", "Saw blade width in mm"); }
			try
			{
				sawBladeWidth = double.Parse(p["SAW_BLADE_WIDTH"]);
			}
			catch (FormatException)
			{
				p["SAW_BLADE_WIDTH"] = "3";
				sawBladeWidth = double.Parse(p["SAW_BLADE_WIDTH"]);
			}
			sawBladeWdth.Text = sawBladeWidth.ToString();
			laNormDesc.Text = normativesComboBox1.Norm_Desc;
			// Called directly to fill the thickness, width, length and side-thickness lists, which
			// also runs the first optimization.
			normativesComboBox1_SelectedIndexChanged(this, null);
			toolTip1.SetToolTip(ds, translator1[804]);
			doRecount = true;

			patternCutDraw1.Picture = img;
			patternCutDraw1.RedrawPattern();
			// Applies the starting width mode (Custom) to the side-thickness combos and recounts
			// once more, now that the drawing is attached to img.
			widthCustomRadio_CheckedChanged(this, null);

			tsmSave.Text = rs[911];
			tsmPrint.Text = rs[912];
			xm = new CutLogXmlFile();

				string currency;
		
				// Any failure reading the default currency shows "?" in every currency label.
				try
				{
					currency = SystemParams.DefaulCurrency;
				}
				catch
				{
					currency = "?";
				}
				label92.Text = currency;
				label93.Text = currency;
				laCurrency1.Text = label92.Text;
				label95.Text = currency;
				label96.Text = currency;
				label62.Text = currency;
				label67.Text = currency;
				label83.Text = currency;
				label57.Text = currency;
				label68.Text = currency;
				label81.Text = currency + "/m3";
				label98.Text = currency + "/m3";

			// double.Parse throws ArgumentNullException when the parameter is missing and
			// FormatException for bad text; either way the cost becomes 0 and "0" is stored back.
			try
			{
				labCosts = double.Parse(p[ResourceDBSettings.LabourCosts]);
			}
			catch (ArgumentNullException)
			{
				labCosts = 0;
				p[ResourceDBSettings.LabourCosts] = "0";
			}
			catch (FormatException)
			{
				labCosts = 0;
				p[ResourceDBSettings.LabourCosts] = "0";
			}
			labourCosts.Text = labCosts.ToString();
			try
			{
				burder = double.Parse(p[ResourceDBSettings.BurdenRate]);
			}
			catch
			{
				burder = 0;
				p[ResourceDBSettings.BurdenRate] = "0";
			}
			burderRate.Text = burder.ToString();

			// Parsed as an integer, so a fractional stored profit is reset to 0 just like a
			// missing one.
			try
			{
				profit = int.Parse(p[ResourceDBSettings.Profit]);
			}
			catch
			{
				profit = 0;
				p[ResourceDBSettings.Profit] = "0";
			}
			profitValueNum.Text = profit.ToString();
			// First recount with the real cost values.
			priceRecount();

			tsbPrint.Text = rs[508];
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.TabPage tabPage1;
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(PatternCutForm));
			this.img = new System.Windows.Forms.PictureBox();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			tsmSave = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			tsmPrint = new System.Windows.Forms.ToolStripMenuItem();

			this.leftPanel = new System.Windows.Forms.Panel();
			this.panelLogDetail = new System.Windows.Forms.Panel();
			this.logDetGrp = new System.Windows.Forms.GroupBox();
			this.sed_u = new System.Windows.Forms.NumericUpDown();
			this.logVolume = new System.Windows.Forms.Label();
			this.ds = new System.Windows.Forms.Label();
			this.taper = new Fenrobex.ZalraNex.Gui.NumEdit();
			this.label10 = new System.Windows.Forms.Label();
			this.led = new Fenrobex.ZalraNex.Gui.NumEdit();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.dd = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label49 = new System.Windows.Forms.Label();
			this.label50 = new System.Windows.Forms.Label();
			this.label51 = new System.Windows.Forms.Label();
			this.timberThicknessPanel = new System.Windows.Forms.Panel();
			this.sideBoardThicknessGrp = new System.Windows.Forms.GroupBox();
			this.thicknessCentralCB1 = new Fenrobex.Quarotix.gui.controls.ThicknessComboBox();
			this.thicknessCentralCB2 = new Fenrobex.Quarotix.gui.controls.ThicknessComboBox();
			this.thicknessCentralCB4 = new Fenrobex.Quarotix.gui.controls.ThicknessComboBox();
			this.thicknessCentralCB5 = new Fenrobex.Quarotix.gui.controls.ThicknessComboBox();
			this.thicknessCentralCB3 = new Fenrobex.Quarotix.gui.controls.ThicknessComboBox();
			this.widthCustomRadio = new System.Windows.Forms.RadioButton();
			this.widthEqualRadio = new System.Windows.Forms.RadioButton();
			this.widthStepRadio = new System.Windows.Forms.RadioButton();
			this.label22 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.label32 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.sysParmGrp = new System.Windows.Forms.GroupBox();
			this.sawBladeWdth = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.sawBladeWidthLbl = new System.Windows.Forms.Label();
			this.timberRequestPanel = new System.Windows.Forms.Panel();
			this.timberDetGrp = new System.Windows.Forms.GroupBox();
			this.label8 = new System.Windows.Forms.Label();
			this.sideI = new System.Windows.Forms.CheckBox();
			this.lengthCombo = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.widthComboBox = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.thicknessComboBox1 = new Fenrobex.Quarotix.gui.controls.ThicknessComboBox();
			this.laNormDesc = new System.Windows.Forms.Label();
			this.normativesComboBox1 = new Fenrobex.Quarotix.gui.controls.NormativesComboBox();
			this.speciesComboBox1 = new Fenrobex.Quarotix.gui.controls.SpeciesComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.sideII = new System.Windows.Forms.CheckBox();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			tabPage1 = new System.Windows.Forms.TabPage();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.view3D = new Fenrobex.Quarotix.Lib3D.QuarotixBase3DControl();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.qtyText = new System.Windows.Forms.NumericUpDown();
			this.label9 = new System.Windows.Forms.Label();
			this.sbUser = new System.Windows.Forms.CheckBox();
			this.cbUser = new System.Windows.Forms.CheckBox();
			this.label57 = new System.Windows.Forms.Label();
			this.label61 = new System.Windows.Forms.Label();
			this.cbTotalPriceTxt = new Fenrobex.ZalraNex.Gui.NumEdit();
			this.label62 = new System.Windows.Forms.Label();
			this.label63 = new System.Windows.Forms.Label();
			this.qtySbTxt = new Fenrobex.ZalraNex.Gui.NumEdit();
			this.label64 = new System.Windows.Forms.Label();
			this.label65 = new System.Windows.Forms.Label();
			this.label66 = new System.Windows.Forms.Label();
			this.sbTotalPriceTxt = new Fenrobex.ZalraNex.Gui.NumEdit();
			this.label67 = new System.Windows.Forms.Label();
			this.label68 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label69 = new System.Windows.Forms.Label();
			this.label70 = new System.Windows.Forms.Label();
			this.pmTimberVolumeTotal = new System.Windows.Forms.TextBox();
			this.label71 = new System.Windows.Forms.Label();
			this.label72 = new System.Windows.Forms.Label();
			this.pmLogVolume = new System.Windows.Forms.TextBox();
			this.label73 = new System.Windows.Forms.Label();
			this.label74 = new System.Windows.Forms.Label();
			this.centerBoardsVolume = new System.Windows.Forms.TextBox();
			this.label75 = new System.Windows.Forms.Label();
			this.label76 = new System.Windows.Forms.Label();
			this.sideBoardsVolume = new System.Windows.Forms.TextBox();
			this.label77 = new System.Windows.Forms.Label();
			this.label78 = new System.Windows.Forms.Label();
			this.label79 = new System.Windows.Forms.Label();
			this.label80 = new System.Windows.Forms.Label();
			this.label81 = new System.Windows.Forms.Label();
			this.materPrice = new Fenrobex.ZalraNex.Gui.NumEdit();
			this.sbPrice = new Fenrobex.ZalraNex.Gui.NumEdit();
			this.cbPrice = new Fenrobex.ZalraNex.Gui.NumEdit();
			this.newProfitTxt = new Fenrobex.ZalraNex.Gui.NumEdit();
			this.label82 = new System.Windows.Forms.Label();
			this.totPriceTxt = new Fenrobex.ZalraNex.Gui.NumEdit();
			this.label83 = new System.Windows.Forms.Label();
			this.label84 = new System.Windows.Forms.Label();
			this.label85 = new System.Windows.Forms.Label();
			this.label86 = new System.Windows.Forms.Label();
			this.label90 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.profitValueNum = new System.Windows.Forms.NumericUpDown();
			this.totCosts = new System.Windows.Forms.TextBox();
			this.label91 = new System.Windows.Forms.Label();
			this.label87 = new System.Windows.Forms.Label();
			this.label88 = new System.Windows.Forms.Label();
			this.label89 = new System.Windows.Forms.Label();
			this.matPrice = new System.Windows.Forms.TextBox();
			this.label92 = new System.Windows.Forms.Label();
			this.labourCosts = new System.Windows.Forms.TextBox();
			this.netProfitTxt = new Fenrobex.ZalraNex.Gui.NumEdit();
			this.burderRate = new Fenrobex.ZalraNex.Gui.NumEdit();
			this.laCurrency1 = new System.Windows.Forms.Label();
			this.label93 = new System.Windows.Forms.Label();
			this.label94 = new System.Windows.Forms.Label();
			this.label95 = new System.Windows.Forms.Label();
			this.label96 = new System.Windows.Forms.Label();
			this.salePriceTxt = new Fenrobex.ZalraNex.Gui.NumEdit();
			this.label97 = new System.Windows.Forms.Label();
			this.label98 = new System.Windows.Forms.Label();
			this.label99 = new System.Windows.Forms.Label();
			this.label100 = new System.Windows.Forms.Label();
			this.label105 = new System.Windows.Forms.Label();
			this.label106 = new System.Windows.Forms.Label();
			this.label101 = new System.Windows.Forms.Label();
			this.label102 = new System.Windows.Forms.Label();
			this.label103 = new System.Windows.Forms.Label();
			this.label104 = new System.Windows.Forms.Label();
			this.alphaLabel = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.r2ValueLbl = new System.Windows.Forms.Label();
			this.label37 = new System.Windows.Forms.Label();
			this.label40 = new System.Windows.Forms.Label();
			this.label39 = new System.Windows.Forms.Label();
			this.label38 = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.boardNumber = new System.Windows.Forms.Label();
			this.r1ValueLbl = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.prismHeight = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.v1ValueLbl = new System.Windows.Forms.Label();
			this.v1Lbl = new System.Windows.Forms.Label();
			this.r1Lbl = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.prismHeightLabel = new System.Windows.Forms.Label();
			this.bladesIIpositions = new System.Windows.Forms.Label();
			this.bladesIpositions = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.results = new System.Windows.Forms.Panel();
			this.label42 = new System.Windows.Forms.Label();
			this.label41 = new System.Windows.Forms.Label();
			this.qtyYield = new System.Windows.Forms.Label();
			this.label52 = new System.Windows.Forms.Label();
			this.label56 = new System.Windows.Forms.Label();
			this.timberVolumeTotal = new System.Windows.Forms.Label();
			this.label58 = new System.Windows.Forms.Label();
			this.label59 = new System.Windows.Forms.Label();
			this.label60 = new System.Windows.Forms.Label();
			this.pass1Grp = new System.Windows.Forms.GroupBox();
			this.timberPass1 = new Fenrobex.Quarotix.gui.controls.QuarotixDataGrid();
			this.volumeSide1Pass = new System.Windows.Forms.Label();
			this.label43 = new System.Windows.Forms.Label();
			this.label44 = new System.Windows.Forms.Label();
			this.label45 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
		
			this.translator1 = new Fenrobex.ZalraNex.Localization.Translator(this.components);
			this.pass2Grp = new System.Windows.Forms.GroupBox();
			this.timberPass2 = new Fenrobex.Quarotix.gui.controls.QuarotixDataGrid();
			this.volumeSide2Pass = new System.Windows.Forms.Label();
			this.label46 = new System.Windows.Forms.Label();
			this.label47 = new System.Windows.Forms.Label();
			this.label48 = new System.Windows.Forms.Label();
			this.centralTimberVolume = new System.Windows.Forms.Label();
			this.label53 = new System.Windows.Forms.Label();
			this.label54 = new System.Windows.Forms.Label();
			this.label55 = new System.Windows.Forms.Label();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.panel2 = new System.Windows.Forms.Panel();

			this.imageSaveDialog = new System.Windows.Forms.SaveFileDialog();
			this.patternCutDraw1 = new Fenrobex.Quarotix.woodbase.PatternCutDraw();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.tsbPrint = new System.Windows.Forms.ToolStripButton();
			tabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.img)).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			this.leftPanel.SuspendLayout();
			this.panelLogDetail.SuspendLayout();
			this.logDetGrp.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.sed_u)).BeginInit();
			this.timberThicknessPanel.SuspendLayout();
			this.sideBoardThicknessGrp.SuspendLayout();
			this.sysParmGrp.SuspendLayout();
			this.timberRequestPanel.SuspendLayout();
			this.timberDetGrp.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.qtyText)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.profitValueNum)).BeginInit();
			this.results.SuspendLayout();
			this.pass1Grp.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.timberPass1)).BeginInit();
			this.panel1.SuspendLayout();
			this.pass2Grp.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.timberPass2)).BeginInit();
			this.panel2.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// img
			// 
			this.img.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.img.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.img.ContextMenuStrip = this.contextMenuStrip1;
			this.img.Dock = System.Windows.Forms.DockStyle.Fill;
			this.img.Location = new System.Drawing.Point(2, 2);
			this.img.Name = "img";
			this.img.Size = new System.Drawing.Size(423, 517);
			this.img.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.img.TabIndex = 0;
			this.img.TabStop = false;

			// 
			// tsmSave
			// 
			this.tsmSave.Text = "Save Image";
			tsmSave.Image = Fenrobex.CutLog.Properties.Resources.Pictures;
			this.tsmSave.Name = "tsmSave";
			this.tsmSave.Size = new System.Drawing.Size(142, 22);
			this.tsmSave.Click += new System.EventHandler(this.saveImageMI_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(139, 6);
			// 
			// tsmPrint
			// 
			this.tsmPrint.Image = global::Fenrobex.CutLog.Properties.Resources.printer;
			this.tsmPrint.Name = "tsmPrint";
			this.tsmPrint.Size = new System.Drawing.Size(142, 22);
			this.tsmPrint.Text = "Print report";
			this.tsmPrint.Click += new System.EventHandler(this.printReportMI_Click);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmSave,
            this.toolStripSeparator1,
            this.tsmPrint});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(143, 54);
			// 
			// leftPanel
			// 
			this.leftPanel.BackColor = SystemColors.InactiveCaptionText;
			this.leftPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.leftPanel.Controls.Add(this.panelLogDetail);
			this.leftPanel.Controls.Add(this.timberThicknessPanel);
			this.leftPanel.Controls.Add(this.sysParmGrp);
			this.leftPanel.Controls.Add(this.timberRequestPanel);
			this.leftPanel.Dock = System.Windows.Forms.DockStyle.Left;
			this.leftPanel.Location = new System.Drawing.Point(0, 30);
			this.leftPanel.Name = "leftPanel";
			this.leftPanel.Padding = new System.Windows.Forms.Padding(4);
			this.leftPanel.Size = new System.Drawing.Size(220, 679);
			this.leftPanel.TabIndex = 0;
			// 
			// panelLogDetail
			// 
			this.panelLogDetail.Controls.Add(this.logDetGrp);
			this.panelLogDetail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelLogDetail.Location = new System.Drawing.Point(4, 408);
			this.panelLogDetail.Name = "panelLogDetail";
			this.panelLogDetail.Size = new System.Drawing.Size(208, 211);
			this.panelLogDetail.TabIndex = 3;
			// 
			// logDetGrp
			// 
			this.logDetGrp.Controls.Add(this.sed_u);
			this.logDetGrp.Controls.Add(this.logVolume);
			this.logDetGrp.Controls.Add(this.ds);
			this.logDetGrp.Controls.Add(this.taper);
			this.logDetGrp.Controls.Add(this.label10);
			this.logDetGrp.Controls.Add(this.led);
			this.logDetGrp.Controls.Add(this.label11);
			this.logDetGrp.Controls.Add(this.label12);
			this.logDetGrp.Controls.Add(this.label13);
			this.logDetGrp.Controls.Add(this.label14);
			this.logDetGrp.Controls.Add(this.label15);
			this.logDetGrp.Controls.Add(this.label16);
			this.logDetGrp.Controls.Add(this.label17);
			this.logDetGrp.Controls.Add(this.label19);
			this.logDetGrp.Controls.Add(this.dd);
			this.logDetGrp.Controls.Add(this.label24);
			this.logDetGrp.Controls.Add(this.label49);
			this.logDetGrp.Controls.Add(this.label50);
			this.logDetGrp.Controls.Add(this.label51);
			this.logDetGrp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.logDetGrp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.logDetGrp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.logDetGrp.Location = new System.Drawing.Point(0, 0);
			this.logDetGrp.Name = "logDetGrp";
			this.translator1.SetResourceTextID(this.logDetGrp, "0745");
			this.translator1.SetResourceTranslation(this.logDetGrp, true);
			this.logDetGrp.Size = new System.Drawing.Size(208, 211);
			this.logDetGrp.TabIndex = 1;
			this.logDetGrp.TabStop = false;
			this.logDetGrp.Text = "Requested log";
			// 
			// sed_u
			// 
			this.sed_u.Location = new System.Drawing.Point(96, 44);
			this.sed_u.Name = "sed_u";
			this.sed_u.Size = new System.Drawing.Size(64, 20);
			this.sed_u.TabIndex = 16;
			this.sed_u.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.sed_u.ValueChanged += new System.EventHandler(this.sed_u_ValueChanged);
			// 
			// logVolume
			// 
			this.logVolume.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.logVolume.Location = new System.Drawing.Point(96, 96);
			this.logVolume.Name = "logVolume";
			this.logVolume.Size = new System.Drawing.Size(64, 20);
			this.logVolume.TabIndex = 9;
			this.logVolume.Text = "0";
			this.logVolume.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ds
			// 
			this.ds.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ds.Location = new System.Drawing.Point(96, 120);
			this.ds.Name = "ds";
			this.ds.Size = new System.Drawing.Size(64, 20);
			this.ds.TabIndex = 8;
			this.ds.Text = "ds";
			this.ds.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// taper
			// 
			this.taper.BackColor = SystemColors.InactiveCaptionText;
			this.taper.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.taper.HotKey = System.Windows.Forms.Keys.None;
			this.taper.InputType = Fenrobex.ZalraNex.Gui.NumEdit.NumEditType.Integer;
			this.taper.Location = new System.Drawing.Point(96, 20);
			this.taper.MaxLength = 4;
			this.taper.Name = "taper";
			this.taper.ReadOnly = true;
			this.taper.Size = new System.Drawing.Size(64, 20);
			this.taper.TabIndex = 4;
			this.taper.TabStop = false;
			this.taper.Text = "1";
			this.taper.TextChanged += new System.EventHandler(this.recountLogSize);
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(12, 18);
			this.label10.Name = "label10";
			this.translator1.SetResourceTextID(this.label10, "0729");
			this.translator1.SetResourceTranslation(this.label10, true);
			this.label10.Size = new System.Drawing.Size(80, 20);
			this.label10.TabIndex = 7;
			this.label10.Text = "Taper";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// led
			// 
			this.led.BackColor = SystemColors.InactiveCaptionText;
			this.led.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.led.HotKey = System.Windows.Forms.Keys.None;
			this.led.InputType = Fenrobex.ZalraNex.Gui.NumEdit.NumEditType.Integer;
			this.led.Location = new System.Drawing.Point(96, 72);
			this.led.MaxLength = 4;
			this.led.Name = "led";
			this.led.ReadOnly = true;
			this.led.Size = new System.Drawing.Size(64, 20);
			this.led.TabIndex = 4;
			this.led.TabStop = false;
			this.led.Text = "0";
			// 
			// label11
			// 
			this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label11.Location = new System.Drawing.Point(164, 18);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(34, 20);
			this.label11.TabIndex = 4;
			this.label11.Text = "cm/m";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(12, 44);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(80, 20);
			this.label12.TabIndex = 7;
			this.label12.Text = "d";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(12, 70);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(80, 20);
			this.label13.TabIndex = 7;
			this.label13.Text = "D";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label14
			// 
			this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label14.Location = new System.Drawing.Point(164, 42);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(32, 20);
			this.label14.TabIndex = 4;
			this.label14.Text = "cm";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label15
			// 
			this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label15.Location = new System.Drawing.Point(164, 70);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(32, 20);
			this.label15.TabIndex = 4;
			this.label15.Text = "cm";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(12, 120);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(72, 20);
			this.label16.TabIndex = 7;
			this.label16.Text = "d";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label17
			// 
			this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label17.Location = new System.Drawing.Point(84, 120);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(12, 20);
			this.label17.TabIndex = 4;
			this.label17.Text = "s";
			this.label17.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label19
			// 
			this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label19.Location = new System.Drawing.Point(164, 120);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(32, 20);
			this.label19.TabIndex = 4;
			this.label19.Text = "mm";
			this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dd
			// 
			this.dd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.dd.Location = new System.Drawing.Point(96, 144);
			this.dd.Name = "dd";
			this.dd.Size = new System.Drawing.Size(64, 20);
			this.dd.TabIndex = 8;
			this.dd.Text = "dD";
			this.dd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(16, 144);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(76, 20);
			this.label24.TabIndex = 7;
			this.label24.Text = "d/D";
			this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label49
			// 
			this.label49.Location = new System.Drawing.Point(12, 96);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(80, 20);
			this.label49.TabIndex = 7;
			this.label49.Text = "V";
			this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label50
			// 
			this.label50.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label50.Location = new System.Drawing.Point(164, 96);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(12, 20);
			this.label50.TabIndex = 4;
			this.label50.Text = "m";
			this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label51
			// 
			this.label51.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label51.Location = new System.Drawing.Point(176, 96);
			this.label51.Name = "label51";
			this.label51.Size = new System.Drawing.Size(12, 20);
			this.label51.TabIndex = 4;
			this.label51.Text = "3";
			// 
			// timberThicknessPanel
			// 
			this.timberThicknessPanel.Controls.Add(this.sideBoardThicknessGrp);
			this.timberThicknessPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.timberThicknessPanel.Location = new System.Drawing.Point(4, 204);
			this.timberThicknessPanel.Name = "timberThicknessPanel";
			this.timberThicknessPanel.Size = new System.Drawing.Size(208, 204);
			this.timberThicknessPanel.TabIndex = 1;
			// 
			// sideBoardThicknessGrp
			// 
			this.sideBoardThicknessGrp.Controls.Add(this.thicknessCentralCB1);
			this.sideBoardThicknessGrp.Controls.Add(this.thicknessCentralCB2);
			this.sideBoardThicknessGrp.Controls.Add(this.thicknessCentralCB4);
			this.sideBoardThicknessGrp.Controls.Add(this.thicknessCentralCB5);
			this.sideBoardThicknessGrp.Controls.Add(this.thicknessCentralCB3);
			this.sideBoardThicknessGrp.Controls.Add(this.widthCustomRadio);
			this.sideBoardThicknessGrp.Controls.Add(this.widthEqualRadio);
			this.sideBoardThicknessGrp.Controls.Add(this.widthStepRadio);
			this.sideBoardThicknessGrp.Controls.Add(this.label22);
			this.sideBoardThicknessGrp.Controls.Add(this.label25);
			this.sideBoardThicknessGrp.Controls.Add(this.label26);
			this.sideBoardThicknessGrp.Controls.Add(this.label27);
			this.sideBoardThicknessGrp.Controls.Add(this.label28);
			this.sideBoardThicknessGrp.Controls.Add(this.label29);
			this.sideBoardThicknessGrp.Controls.Add(this.label30);
			this.sideBoardThicknessGrp.Controls.Add(this.label31);
			this.sideBoardThicknessGrp.Controls.Add(this.label32);
			this.sideBoardThicknessGrp.Controls.Add(this.label33);
			this.sideBoardThicknessGrp.Dock = System.Windows.Forms.DockStyle.Top;
			this.sideBoardThicknessGrp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.sideBoardThicknessGrp.Location = new System.Drawing.Point(0, 0);
			this.sideBoardThicknessGrp.Name = "sideBoardThicknessGrp";
			this.translator1.SetResourceTextID(this.sideBoardThicknessGrp, "0739");
			this.translator1.SetResourceTranslation(this.sideBoardThicknessGrp, true);
			this.sideBoardThicknessGrp.Size = new System.Drawing.Size(208, 204);
			this.sideBoardThicknessGrp.TabIndex = 16;
			this.sideBoardThicknessGrp.TabStop = false;
			this.sideBoardThicknessGrp.Text = "Side boards thickness";
			// 
			// thicknessCentralCB1
			// 
			this.thicknessCentralCB1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.thicknessCentralCB1.Location = new System.Drawing.Point(120, 20);
			this.thicknessCentralCB1.Name = "thicknessCentralCB1";
			this.thicknessCentralCB1.Size = new System.Drawing.Size(52, 21);
			this.thicknessCentralCB1.TabIndex = 10;
			this.thicknessCentralCB1.SelectedIndexChanged += new System.EventHandler(this.thicknessCentralCB1_SelectedIndexChanged);
			// 
			// thicknessCentralCB2
			// 
			this.thicknessCentralCB2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.thicknessCentralCB2.Location = new System.Drawing.Point(120, 44);
			this.thicknessCentralCB2.Name = "thicknessCentralCB2";
			this.thicknessCentralCB2.Size = new System.Drawing.Size(52, 21);
			this.thicknessCentralCB2.TabIndex = 11;
			this.thicknessCentralCB2.SelectedIndexChanged += new System.EventHandler(this.recountLogSize);
			// 
			// thicknessCentralCB4
			// 
			this.thicknessCentralCB4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.thicknessCentralCB4.Location = new System.Drawing.Point(120, 92);
			this.thicknessCentralCB4.Name = "thicknessCentralCB4";
			this.thicknessCentralCB4.Size = new System.Drawing.Size(52, 21);
			this.thicknessCentralCB4.TabIndex = 13;
			this.thicknessCentralCB4.SelectedIndexChanged += new System.EventHandler(this.recountLogSize);
			// 
			// thicknessCentralCB5
			// 
			this.thicknessCentralCB5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.thicknessCentralCB5.Location = new System.Drawing.Point(120, 116);
			this.thicknessCentralCB5.Name = "thicknessCentralCB5";
			this.thicknessCentralCB5.Size = new System.Drawing.Size(52, 21);
			this.thicknessCentralCB5.TabIndex = 14;
			this.thicknessCentralCB5.SelectedIndexChanged += new System.EventHandler(this.recountLogSize);
			// 
			// thicknessCentralCB3
			// 
			this.thicknessCentralCB3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.thicknessCentralCB3.Location = new System.Drawing.Point(120, 68);
			this.thicknessCentralCB3.Name = "thicknessCentralCB3";
			this.thicknessCentralCB3.Size = new System.Drawing.Size(52, 21);
			this.thicknessCentralCB3.TabIndex = 12;
			this.thicknessCentralCB3.SelectedIndexChanged += new System.EventHandler(this.recountLogSize);
			// 
			// widthCustomRadio
			// 
			this.widthCustomRadio.Checked = true;
			this.widthCustomRadio.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.widthCustomRadio.Location = new System.Drawing.Point(4, 20);
			this.widthCustomRadio.Name = "widthCustomRadio";
			this.translator1.SetResourceTextID(this.widthCustomRadio, "0736");
			this.translator1.SetResourceTranslation(this.widthCustomRadio, true);
			this.widthCustomRadio.Size = new System.Drawing.Size(92, 16);
			this.widthCustomRadio.TabIndex = 7;
			this.widthCustomRadio.TabStop = true;
			this.widthCustomRadio.Text = "&Custom ";
			// 
			// widthEqualRadio
			// 
			this.widthEqualRadio.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.widthEqualRadio.Location = new System.Drawing.Point(4, 36);
			this.widthEqualRadio.Name = "widthEqualRadio";
			this.translator1.SetResourceTextID(this.widthEqualRadio, "0737");
			this.translator1.SetResourceTranslation(this.widthEqualRadio, true);
			this.widthEqualRadio.Size = new System.Drawing.Size(92, 16);
			this.widthEqualRadio.TabIndex = 8;
			this.widthEqualRadio.Text = "&Equal";
			this.widthEqualRadio.CheckedChanged += new System.EventHandler(this.widthCustomRadio_CheckedChanged);
			// 
			// widthStepRadio
			// 
			this.widthStepRadio.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.widthStepRadio.Location = new System.Drawing.Point(4, 52);
			this.widthStepRadio.Name = "widthStepRadio";
			this.translator1.SetResourceTextID(this.widthStepRadio, "0738");
			this.translator1.SetResourceTranslation(this.widthStepRadio, true);
			this.widthStepRadio.Size = new System.Drawing.Size(92, 16);
			this.widthStepRadio.TabIndex = 9;
			this.widthStepRadio.Text = "&Decreasing";
			this.widthStepRadio.CheckedChanged += new System.EventHandler(this.widthCustomRadio_CheckedChanged);
			// 
			// label22
			// 
			this.label22.Location = new System.Drawing.Point(176, 16);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(24, 21);
			this.label22.TabIndex = 4;
			this.label22.Text = "mm";
			this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label25
			// 
			this.label25.Location = new System.Drawing.Point(176, 40);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(24, 21);
			this.label25.TabIndex = 4;
			this.label25.Text = "mm";
			this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label26
			// 
			this.label26.Location = new System.Drawing.Point(176, 64);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(24, 21);
			this.label26.TabIndex = 4;
			this.label26.Text = "mm";
			this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label27
			// 
			this.label27.Location = new System.Drawing.Point(176, 88);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(24, 21);
			this.label27.TabIndex = 4;
			this.label27.Text = "mm";
			this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label28
			// 
			this.label28.Location = new System.Drawing.Point(176, 112);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(24, 21);
			this.label28.TabIndex = 4;
			this.label28.Text = "mm";
			this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label29
			// 
			this.label29.Location = new System.Drawing.Point(100, 20);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(16, 20);
			this.label29.TabIndex = 5;
			this.label29.Text = "1";
			this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label30
			// 
			this.label30.Location = new System.Drawing.Point(100, 44);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(16, 20);
			this.label30.TabIndex = 5;
			this.label30.Text = "2";
			this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label31
			// 
			this.label31.Location = new System.Drawing.Point(100, 68);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(16, 20);
			this.label31.TabIndex = 5;
			this.label31.Text = "3";
			this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label32
			// 
			this.label32.Location = new System.Drawing.Point(100, 92);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(16, 20);
			this.label32.TabIndex = 5;
			this.label32.Text = "4";
			this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label33
			// 
			this.label33.Location = new System.Drawing.Point(100, 116);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(16, 20);
			this.label33.TabIndex = 5;
			this.label33.Text = "5";
			this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// sysParmGrp
			// 
			this.sysParmGrp.Controls.Add(this.sawBladeWdth);
			this.sysParmGrp.Controls.Add(this.label21);
			this.sysParmGrp.Controls.Add(this.sawBladeWidthLbl);
			this.sysParmGrp.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.sysParmGrp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.sysParmGrp.Location = new System.Drawing.Point(4, 619);
			this.sysParmGrp.Name = "sysParmGrp";
			this.translator1.SetResourceTextID(this.sysParmGrp, "0734");
			this.translator1.SetResourceTranslation(this.sysParmGrp, true);
			this.sysParmGrp.Size = new System.Drawing.Size(208, 52);
			this.sysParmGrp.TabIndex = 2;
			this.sysParmGrp.TabStop = false;
			this.sysParmGrp.Text = "Other parameters";
			// 
			// sawBladeWdth
			// 
			this.sawBladeWdth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.sawBladeWdth.Location = new System.Drawing.Point(100, 24);
			this.sawBladeWdth.Name = "sawBladeWdth";
			this.sawBladeWdth.Size = new System.Drawing.Size(64, 20);
			this.sawBladeWdth.TabIndex = 8;
			this.sawBladeWdth.Text = "ds";
			this.sawBladeWdth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label21
			// 
			this.label21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label21.Location = new System.Drawing.Point(168, 24);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(32, 20);
			this.label21.TabIndex = 4;
			this.label21.Text = "mm";
			this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// sawBladeWidthLbl
			// 
			this.sawBladeWidthLbl.Location = new System.Drawing.Point(12, 20);
			this.sawBladeWidthLbl.Name = "sawBladeWidthLbl";
			this.translator1.SetResourceTextID(this.sawBladeWidthLbl, "0733");
			this.translator1.SetResourceTranslation(this.sawBladeWidthLbl, true);
			this.sawBladeWidthLbl.Size = new System.Drawing.Size(76, 28);
			this.sawBladeWidthLbl.TabIndex = 7;
			this.sawBladeWidthLbl.Text = "Saw blade width";
			this.sawBladeWidthLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// timberRequestPanel
			// 
			this.timberRequestPanel.Controls.Add(this.timberDetGrp);
			this.timberRequestPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.timberRequestPanel.Location = new System.Drawing.Point(4, 4);
			this.timberRequestPanel.Name = "timberRequestPanel";
			this.timberRequestPanel.Size = new System.Drawing.Size(208, 200);
			this.timberRequestPanel.TabIndex = 0;
			// 
			// timberDetGrp
			// 
			this.timberDetGrp.Controls.Add(this.label8);
			this.timberDetGrp.Controls.Add(this.sideI);
			this.timberDetGrp.Controls.Add(this.lengthCombo);
			this.timberDetGrp.Controls.Add(this.label7);
			this.timberDetGrp.Controls.Add(this.widthComboBox);
			this.timberDetGrp.Controls.Add(this.label3);
			this.timberDetGrp.Controls.Add(this.label1);
			this.timberDetGrp.Controls.Add(this.thicknessComboBox1);
			this.timberDetGrp.Controls.Add(this.laNormDesc);
			this.timberDetGrp.Controls.Add(this.normativesComboBox1);
			this.timberDetGrp.Controls.Add(this.speciesComboBox1);
			this.timberDetGrp.Controls.Add(this.label4);
			this.timberDetGrp.Controls.Add(this.label5);
			this.timberDetGrp.Controls.Add(this.label6);
			this.timberDetGrp.Controls.Add(this.label2);
			this.timberDetGrp.Controls.Add(this.sideII);
			this.timberDetGrp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.timberDetGrp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.timberDetGrp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.timberDetGrp.Location = new System.Drawing.Point(0, 0);
			this.timberDetGrp.Name = "timberDetGrp";
			this.translator1.SetResourceTextID(this.timberDetGrp, "0727");
			this.translator1.SetResourceTranslation(this.timberDetGrp, true);
			this.timberDetGrp.Size = new System.Drawing.Size(208, 200);
			this.timberDetGrp.TabIndex = 0;
			this.timberDetGrp.TabStop = false;
			this.timberDetGrp.Text = "Timber request";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(8, 164);
			this.label8.Name = "label8";
			this.translator1.SetResourceTextID(this.label8, "0764");
			this.translator1.SetResourceTranslation(this.label8, true);
			this.label8.Size = new System.Drawing.Size(80, 23);
			this.label8.TabIndex = 9;
			this.label8.Text = "label8";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// sideI
			// 
			this.sideI.Checked = true;
			this.sideI.CheckState = System.Windows.Forms.CheckState.Checked;
			this.sideI.Location = new System.Drawing.Point(96, 155);
			this.sideI.Name = "sideI";
			this.translator1.SetResourceTextID(this.sideI, "0732");
			this.translator1.SetResourceTranslation(this.sideI, true);
			this.sideI.Size = new System.Drawing.Size(96, 20);
			this.sideI.TabIndex = 8;
			this.sideI.Text = "I";
			this.sideI.CheckedChanged += new System.EventHandler(this.recountLogSize);
			// 
			// lengthCombo
			// 
			this.lengthCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.lengthCombo.Location = new System.Drawing.Point(96, 132);
			this.lengthCombo.Name = "lengthCombo";
			this.lengthCombo.Size = new System.Drawing.Size(64, 21);
			this.lengthCombo.TabIndex = 5;
			this.lengthCombo.SelectedIndexChanged += new System.EventHandler(this.recountLogSizeWR);
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(8, 132);
			this.label7.Name = "label7";
			this.translator1.SetResourceTextID(this.label7, "0726");
			this.translator1.SetResourceTranslation(this.label7, true);
			this.label7.Size = new System.Drawing.Size(80, 20);
			this.label7.TabIndex = 7;
			this.label7.Text = "Length";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// widthComboBox
			// 
			this.widthComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.widthComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.widthComboBox.Location = new System.Drawing.Point(96, 108);
			this.widthComboBox.Name = "widthComboBox";
			this.widthComboBox.Size = new System.Drawing.Size(64, 21);
			this.widthComboBox.TabIndex = 4;
			this.widthComboBox.SelectedIndexChanged += new System.EventHandler(this.recountLogSizeWR);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 20);
			this.label3.Name = "label3";
			this.translator1.SetResourceTextID(this.label3, "0712");
			this.translator1.SetResourceTranslation(this.label3, true);
			this.label3.Size = new System.Drawing.Size(68, 20);
			this.label3.TabIndex = 6;
			this.label3.Text = "Species";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.Location = new System.Drawing.Point(164, 84);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(32, 20);
			this.label1.TabIndex = 4;
			this.label1.Text = "mm";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// thicknessComboBox1
			// 
			this.thicknessComboBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.thicknessComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.thicknessComboBox1.Location = new System.Drawing.Point(96, 84);
			this.thicknessComboBox1.Name = "thicknessComboBox1";
			this.thicknessComboBox1.Size = new System.Drawing.Size(64, 21);
			this.thicknessComboBox1.TabIndex = 3;
			this.thicknessComboBox1.SelectedIndexChanged += new System.EventHandler(this.thicknessComboBox1_SelectedIndexChanged);
			// 
			// laNormDesc
			// 
			this.laNormDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.laNormDesc.ForeColor = SystemColors.ControlDarkDark;
			this.laNormDesc.Location = new System.Drawing.Point(16, 68);
			this.laNormDesc.Name = "laNormDesc";
			this.laNormDesc.Size = new System.Drawing.Size(184, 12);
			this.laNormDesc.TabIndex = 2;
			this.laNormDesc.Text = "label1";
			this.laNormDesc.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// normativesComboBox1
			// 
			this.normativesComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.normativesComboBox1.Location = new System.Drawing.Point(12, 44);
			this.normativesComboBox1.Name = "normativesComboBox1";
			this.normativesComboBox1.ShowToolTips = true;
			this.normativesComboBox1.Size = new System.Drawing.Size(192, 21);
			this.normativesComboBox1.TabIndex = 2;
			this.normativesComboBox1.SelectedIndexChanged += new System.EventHandler(this.normativesComboBox1_SelectedIndexChanged);
			// 
			// speciesComboBox1
			// 
			this.speciesComboBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.speciesComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.speciesComboBox1.Location = new System.Drawing.Point(84, 20);
			this.speciesComboBox1.Name = "speciesComboBox1";
			this.speciesComboBox1.ShowToolTips = true;
			this.speciesComboBox1.Size = new System.Drawing.Size(120, 21);
			this.speciesComboBox1.TabIndex = 1;
			this.speciesComboBox1.SelectedIndexChanged += new System.EventHandler(this.recountLogSizeWR);
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label4.Location = new System.Drawing.Point(164, 108);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(32, 20);
			this.label4.TabIndex = 4;
			this.label4.Text = "mm";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 108);
			this.label5.Name = "label5";
			this.translator1.SetResourceTextID(this.label5, "0718");
			this.translator1.SetResourceTranslation(this.label5, true);
			this.label5.Size = new System.Drawing.Size(80, 20);
			this.label5.TabIndex = 5;
			this.label5.Text = "Width";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label6
			// 
			this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label6.Location = new System.Drawing.Point(164, 132);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(32, 20);
			this.label6.TabIndex = 4;
			this.label6.Text = "cm";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 84);
			this.label2.Name = "label2";
			this.translator1.SetResourceTextID(this.label2, "0714");
			this.translator1.SetResourceTranslation(this.label2, true);
			this.label2.Size = new System.Drawing.Size(80, 20);
			this.label2.TabIndex = 5;
			this.label2.Text = "Thickness";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// sideII
			// 
			this.sideII.Checked = true;
			this.sideII.CheckState = System.Windows.Forms.CheckState.Checked;
			this.sideII.Location = new System.Drawing.Point(96, 176);
			this.sideII.Name = "sideII";
			this.translator1.SetResourceTextID(this.sideII, "0740");
			this.translator1.SetResourceTranslation(this.sideII, true);
			this.sideII.Size = new System.Drawing.Size(96, 20);
			this.sideII.TabIndex = 8;
			this.sideII.Text = "II";
			this.sideII.CheckedChanged += new System.EventHandler(this.recountLogSize);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(2, 2);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(435, 547);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPage1
			// 
			tabPage1.Controls.Add(this.img);
			tabPage1.Location = new System.Drawing.Point(4, 22);
			tabPage1.Name = "tabPage1";
			tabPage1.Padding = new System.Windows.Forms.Padding(2);
			tabPage1.Size = new System.Drawing.Size(427, 521);
			tabPage1.TabIndex = 0;
			tabPage1.Text = "2D";
			tabPage1.UseVisualStyleBackColor = true;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.view3D);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(427, 521);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "3D";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// view3D (3D Graphic)
			// 
			this.view3D.AccumBits = ((byte)(0));
			this.view3D.AutoCheckErrors = false;
			this.view3D.AutoFinish = false;
			this.view3D.AutoMakeCurrent = true;
			this.view3D.AutoSwapBuffers = true;
			this.view3D.BackColor = System.Drawing.Color.Black;
			this.view3D.ColorBits = ((byte)(32));
			this.view3D.DepthBits = ((byte)(16));
			this.view3D.Dock = System.Windows.Forms.DockStyle.Fill;
			this.view3D.Location = new System.Drawing.Point(0, 0);
			this.view3D.Name = "view3D";
			this.view3D.RotationX = 0F;
			this.view3D.RotationY = 0F;
			this.view3D.RotationZ = 0F;
			this.view3D.Size = new System.Drawing.Size(427, 521);
			this.view3D.StencilBits = ((byte)(0));
			this.view3D.TabIndex = 0;
			this.view3D.Paint += new System.Windows.Forms.PaintEventHandler(this.quarotixBase3DControl1_Paint);
			// 
			// tabPage3
			// 

			this.tabPage3.Controls.Add(this.qtyText);
			this.tabPage3.Controls.Add(this.label9);
			this.tabPage3.Controls.Add(this.sbUser);
			this.tabPage3.Controls.Add(this.cbUser);
			this.tabPage3.Controls.Add(this.label57);
			this.tabPage3.Controls.Add(this.label61);
			this.tabPage3.Controls.Add(this.cbTotalPriceTxt);
			this.tabPage3.Controls.Add(this.label62);
			this.tabPage3.Controls.Add(this.label63);
			this.tabPage3.Controls.Add(this.qtySbTxt);
			this.tabPage3.Controls.Add(this.label64);
			this.tabPage3.Controls.Add(this.label65);
			this.tabPage3.Controls.Add(this.label66);
			this.tabPage3.Controls.Add(this.sbTotalPriceTxt);
			this.tabPage3.Controls.Add(this.label67);
			this.tabPage3.Controls.Add(this.label68);
			this.tabPage3.Controls.Add(this.groupBox1);
			this.tabPage3.Controls.Add(this.label81);
			this.tabPage3.Controls.Add(this.materPrice);
			this.tabPage3.Controls.Add(this.sbPrice);
			this.tabPage3.Controls.Add(this.cbPrice);
			this.tabPage3.Controls.Add(this.newProfitTxt);
			this.tabPage3.Controls.Add(this.label82);
			this.tabPage3.Controls.Add(this.totPriceTxt);
			this.tabPage3.Controls.Add(this.label83);
			this.tabPage3.Controls.Add(this.label84);
			this.tabPage3.Controls.Add(this.label85);
			this.tabPage3.Controls.Add(this.label86);
			this.tabPage3.Controls.Add(this.label90);
			this.tabPage3.Controls.Add(this.groupBox3);
			this.tabPage3.Controls.Add(this.label100);
			this.tabPage3.Controls.Add(this.label105);
			this.tabPage3.Controls.Add(this.label106);
			this.tabPage3.Controls.Add(this.label101);
			this.tabPage3.Controls.Add(this.label102);
			this.tabPage3.Controls.Add(this.label103);
			this.tabPage3.Controls.Add(this.label104);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage3.Size = new System.Drawing.Size(427, 521);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "tabPage3";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// qtyText
			// 
			this.qtyText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.qtyText.Location = new System.Drawing.Point(185, 342);
			this.qtyText.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
			this.qtyText.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.qtyText.Name = "qtyText";
			this.qtyText.Size = new System.Drawing.Size(48, 20);
			this.qtyText.TabIndex = 3;
			this.qtyText.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.qtyText.ValueChanged += new System.EventHandler(this.priceRecount);
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(165, 342);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(16, 20);
			this.label9.TabIndex = 63;
			this.label9.Text = "X";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// sbUser
			// 
			this.sbUser.Location = new System.Drawing.Point(13, 390);
			this.sbUser.Name = "sbUser";
			this.sbUser.Size = new System.Drawing.Size(16, 20);
			this.sbUser.TabIndex = 4;
			this.sbUser.CheckedChanged += new System.EventHandler(this.sbUser_CheckedChanged);
			// 
			// cbUser
			// 
			this.cbUser.Location = new System.Drawing.Point(13, 342);
			this.cbUser.Name = "cbUser";
			this.cbUser.Size = new System.Drawing.Size(16, 20);
			this.cbUser.TabIndex = 1;
			this.cbUser.CheckedChanged += new System.EventHandler(this.cbUser_CheckedChanged);
			// 
			// label57
			// 
			this.label57.Location = new System.Drawing.Point(97, 342);
			this.label57.Name = "label57";
			this.label57.Size = new System.Drawing.Size(28, 20);
			this.label57.TabIndex = 42;
			this.label57.Text = "SKK";
			this.label57.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label61
			// 
			this.label61.Location = new System.Drawing.Point(265, 342);
			this.label61.Name = "label61";
			this.label61.Size = new System.Drawing.Size(16, 20);
			this.label61.TabIndex = 65;
			this.label61.Text = "=";
			this.label61.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cbTotalPriceTxt
			// 
			this.cbTotalPriceTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cbTotalPriceTxt.HotKey = System.Windows.Forms.Keys.None;
			this.cbTotalPriceTxt.InputType = Fenrobex.ZalraNex.Gui.NumEdit.NumEditType.Integer;
			this.cbTotalPriceTxt.Location = new System.Drawing.Point(281, 342);
			this.cbTotalPriceTxt.Name = "cbTotalPriceTxt";
			this.cbTotalPriceTxt.ReadOnly = true;
			this.cbTotalPriceTxt.Size = new System.Drawing.Size(56, 20);
			this.cbTotalPriceTxt.TabIndex = 34;
			this.cbTotalPriceTxt.TabStop = false;
			this.cbTotalPriceTxt.Text = "0";
			// 
			// label62
			// 
			this.label62.Location = new System.Drawing.Point(341, 342);
			this.label62.Name = "label62";
			this.label62.Size = new System.Drawing.Size(40, 20);
			this.label62.TabIndex = 43;
			this.label62.Text = "label1";
			this.label62.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label63
			// 
			this.label63.Location = new System.Drawing.Point(165, 390);
			this.label63.Name = "label63";
			this.label63.Size = new System.Drawing.Size(16, 20);
			this.label63.TabIndex = 66;
			this.label63.Text = "X";
			this.label63.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// qtySbTxt
			// 
			this.qtySbTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.qtySbTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.qtySbTxt.ForeColor = System.Drawing.Color.Blue;
			this.qtySbTxt.HotKey = System.Windows.Forms.Keys.None;
			this.qtySbTxt.InputType = Fenrobex.ZalraNex.Gui.NumEdit.NumEditType.Decimal;
			this.qtySbTxt.Location = new System.Drawing.Point(185, 390);
			this.qtySbTxt.Name = "qtySbTxt";
			this.qtySbTxt.ReadOnly = true;
			this.qtySbTxt.Size = new System.Drawing.Size(48, 20);
			this.qtySbTxt.TabIndex = 6;
			this.qtySbTxt.TabStop = false;
			// 
			// label64
			// 
			this.label64.Location = new System.Drawing.Point(237, 390);
			this.label64.Name = "label64";
			this.label64.Size = new System.Drawing.Size(12, 20);
			this.label64.TabIndex = 50;
			this.label64.Text = "m";
			this.label64.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label65
			// 
			this.label65.Location = new System.Drawing.Point(249, 390);
			this.label65.Name = "label65";
			this.label65.Size = new System.Drawing.Size(12, 20);
			this.label65.TabIndex = 57;
			this.label65.Text = "3";
			// 
			// label66
			// 
			this.label66.Location = new System.Drawing.Point(265, 390);
			this.label66.Name = "label66";
			this.label66.Size = new System.Drawing.Size(16, 20);
			this.label66.TabIndex = 64;
			this.label66.Text = "=";
			this.label66.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// sbTotalPriceTxt
			// 
			this.sbTotalPriceTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.sbTotalPriceTxt.HotKey = System.Windows.Forms.Keys.None;
			this.sbTotalPriceTxt.InputType = Fenrobex.ZalraNex.Gui.NumEdit.NumEditType.Integer;
			this.sbTotalPriceTxt.Location = new System.Drawing.Point(281, 390);
			this.sbTotalPriceTxt.Name = "sbTotalPriceTxt";
			this.sbTotalPriceTxt.ReadOnly = true;
			this.sbTotalPriceTxt.Size = new System.Drawing.Size(56, 20);
			this.sbTotalPriceTxt.TabIndex = 33;
			this.sbTotalPriceTxt.TabStop = false;
			this.sbTotalPriceTxt.Text = "0";
			// 
			// label67
			// 
			this.label67.Location = new System.Drawing.Point(341, 390);
			this.label67.Name = "label67";
			this.label67.Size = new System.Drawing.Size(40, 20);
			this.label67.TabIndex = 41;
			this.label67.Text = "label1";
			this.label67.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label68
			// 
			this.label68.Location = new System.Drawing.Point(93, 390);
			this.label68.Name = "label68";
			this.label68.Size = new System.Drawing.Size(32, 20);
			this.label68.TabIndex = 40;
			this.label68.Text = "SKK";
			this.label68.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.SystemColors.ControlLight;
			this.groupBox1.Controls.Add(this.label69);
			this.groupBox1.Controls.Add(this.label70);
			this.groupBox1.Controls.Add(this.pmTimberVolumeTotal);
			this.groupBox1.Controls.Add(this.label71);
			this.groupBox1.Controls.Add(this.label72);
			this.groupBox1.Controls.Add(this.pmLogVolume);
			this.groupBox1.Controls.Add(this.label73);
			this.groupBox1.Controls.Add(this.label74);
			this.groupBox1.Controls.Add(this.centerBoardsVolume);
			this.groupBox1.Controls.Add(this.label75);
			this.groupBox1.Controls.Add(this.label76);
			this.groupBox1.Controls.Add(this.sideBoardsVolume);
			this.groupBox1.Controls.Add(this.label77);
			this.groupBox1.Controls.Add(this.label78);
			this.groupBox1.Controls.Add(this.label79);
			this.groupBox1.Controls.Add(this.label80);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Location = new System.Drawing.Point(3, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(421, 112);
			this.groupBox1.TabIndex = 59;
			this.groupBox1.TabStop = false;
			// 
			// label69
			// 
			this.label69.Location = new System.Drawing.Point(12, 36);
			this.label69.Name = "label69";
			this.translator1.SetResourceTextID(this.label69, "0747");
			this.translator1.SetResourceTranslation(this.label69, true);
			this.label69.Size = new System.Drawing.Size(184, 20);
			this.label69.TabIndex = 15;
			this.label69.Text = "label2";
			this.label69.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label70
			// 
			this.label70.Location = new System.Drawing.Point(12, 60);
			this.label70.Name = "label70";
			this.translator1.SetResourceTextID(this.label70, "0746");
			this.translator1.SetResourceTranslation(this.label70, true);
			this.label70.Size = new System.Drawing.Size(184, 20);
			this.label70.TabIndex = 15;
			this.label70.Text = "label2";
			this.label70.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// pmTimberVolumeTotal
			// 
			this.pmTimberVolumeTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pmTimberVolumeTotal.Location = new System.Drawing.Point(204, 84);
			this.pmTimberVolumeTotal.Name = "pmTimberVolumeTotal";
			this.pmTimberVolumeTotal.ReadOnly = true;
			this.pmTimberVolumeTotal.Size = new System.Drawing.Size(56, 20);
			this.pmTimberVolumeTotal.TabIndex = 0;
			this.pmTimberVolumeTotal.TabStop = false;
			// 
			// label71
			// 
			this.label71.Location = new System.Drawing.Point(280, 84);
			this.label71.Name = "label71";
			this.label71.Size = new System.Drawing.Size(12, 20);
			this.label71.TabIndex = 24;
			this.label71.Text = "3";
			// 
			// label72
			// 
			this.label72.Location = new System.Drawing.Point(268, 84);
			this.label72.Name = "label72";
			this.label72.Size = new System.Drawing.Size(12, 20);
			this.label72.TabIndex = 23;
			this.label72.Text = "m";
			this.label72.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pmLogVolume
			// 
			this.pmLogVolume.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pmLogVolume.Location = new System.Drawing.Point(204, 12);
			this.pmLogVolume.Name = "pmLogVolume";
			this.pmLogVolume.ReadOnly = true;
			this.pmLogVolume.Size = new System.Drawing.Size(56, 20);
			this.pmLogVolume.TabIndex = 0;
			this.pmLogVolume.TabStop = false;
			// 
			// label73
			// 
			this.label73.Location = new System.Drawing.Point(268, 36);
			this.label73.Name = "label73";
			this.label73.Size = new System.Drawing.Size(12, 20);
			this.label73.TabIndex = 23;
			this.label73.Text = "m";
			this.label73.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label74
			// 
			this.label74.Location = new System.Drawing.Point(280, 36);
			this.label74.Name = "label74";
			this.label74.Size = new System.Drawing.Size(12, 20);
			this.label74.TabIndex = 24;
			this.label74.Text = "3";
			// 
			// centerBoardsVolume
			// 
			this.centerBoardsVolume.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.centerBoardsVolume.Location = new System.Drawing.Point(204, 36);
			this.centerBoardsVolume.Name = "centerBoardsVolume";
			this.centerBoardsVolume.ReadOnly = true;
			this.centerBoardsVolume.Size = new System.Drawing.Size(56, 20);
			this.centerBoardsVolume.TabIndex = 0;
			this.centerBoardsVolume.TabStop = false;
			// 
			// label75
			// 
			this.label75.Location = new System.Drawing.Point(268, 60);
			this.label75.Name = "label75";
			this.label75.Size = new System.Drawing.Size(12, 20);
			this.label75.TabIndex = 23;
			this.label75.Text = "m";
			this.label75.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label76
			// 
			this.label76.Location = new System.Drawing.Point(280, 60);
			this.label76.Name = "label76";
			this.label76.Size = new System.Drawing.Size(12, 20);
			this.label76.TabIndex = 24;
			this.label76.Text = "3";
			// 
			// sideBoardsVolume
			// 
			this.sideBoardsVolume.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.sideBoardsVolume.Location = new System.Drawing.Point(204, 60);
			this.sideBoardsVolume.Name = "sideBoardsVolume";
			this.sideBoardsVolume.ReadOnly = true;
			this.sideBoardsVolume.Size = new System.Drawing.Size(56, 20);
			this.sideBoardsVolume.TabIndex = 0;
			this.sideBoardsVolume.TabStop = false;
			// 
			// label77
			// 
			this.label77.Location = new System.Drawing.Point(12, 84);
			this.label77.Name = "label77";
			this.translator1.SetResourceTextID(this.label77, "0749");
			this.translator1.SetResourceTranslation(this.label77, true);
			this.label77.Size = new System.Drawing.Size(184, 20);
			this.label77.TabIndex = 15;
			this.label77.Text = "label2";
			this.label77.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label78
			// 
			this.label78.Location = new System.Drawing.Point(12, 12);
			this.label78.Name = "label78";
			this.translator1.SetResourceTextID(this.label78, "0774");
			this.translator1.SetResourceTranslation(this.label78, true);
			this.label78.Size = new System.Drawing.Size(184, 20);
			this.label78.TabIndex = 15;
			this.label78.Text = "label2";
			this.label78.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label79
			// 
			this.label79.Location = new System.Drawing.Point(280, 12);
			this.label79.Name = "label79";
			this.label79.Size = new System.Drawing.Size(12, 20);
			this.label79.TabIndex = 24;
			this.label79.Text = "3";
			// 
			// label80
			// 
			this.label80.Location = new System.Drawing.Point(268, 12);
			this.label80.Name = "label80";
			this.label80.Size = new System.Drawing.Size(12, 20);
			this.label80.TabIndex = 23;
			this.label80.Text = "m";
			this.label80.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label81
			// 
			this.label81.Location = new System.Drawing.Point(268, 121);
			this.label81.Name = "label81";
			this.label81.Size = new System.Drawing.Size(56, 20);
			this.label81.TabIndex = 39;
			this.label81.Text = "label1";
			this.label81.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// materPrice
			// 
			this.materPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.materPrice.HotKey = System.Windows.Forms.Keys.None;
			this.materPrice.InputType = Fenrobex.ZalraNex.Gui.NumEdit.NumEditType.Integer;
			this.materPrice.Location = new System.Drawing.Point(207, 121);
			this.materPrice.Name = "materPrice";
			this.materPrice.Size = new System.Drawing.Size(56, 20);
			this.materPrice.TabIndex = 0;
			this.materPrice.Text = "0";
			this.materPrice.TextChanged += new System.EventHandler(this.matPrice_Changed);
			// 
			// sbPrice
			// 
			this.sbPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.sbPrice.HotKey = System.Windows.Forms.Keys.None;
			this.sbPrice.InputType = Fenrobex.ZalraNex.Gui.NumEdit.NumEditType.Integer;
			this.sbPrice.Location = new System.Drawing.Point(33, 390);
			this.sbPrice.Name = "sbPrice";
			this.sbPrice.ReadOnly = true;
			this.sbPrice.Size = new System.Drawing.Size(56, 20);
			this.sbPrice.TabIndex = 5;
			this.sbPrice.Text = "0";
			this.sbPrice.TextChanged += new System.EventHandler(this.sbPrice_TextChanged);
			// 
			// cbPrice
			// 
			this.cbPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.cbPrice.HotKey = System.Windows.Forms.Keys.None;
			this.cbPrice.InputType = Fenrobex.ZalraNex.Gui.NumEdit.NumEditType.Integer;
			this.cbPrice.Location = new System.Drawing.Point(33, 342);
			this.cbPrice.Name = "cbPrice";
			this.cbPrice.ReadOnly = true;
			this.cbPrice.Size = new System.Drawing.Size(56, 20);
			this.cbPrice.TabIndex = 1;
			this.cbPrice.Text = "0";
			this.cbPrice.TextChanged += new System.EventHandler(this.cbPrice_TextChanged);
			// 
			// newProfitTxt
			// 
			this.newProfitTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.newProfitTxt.ForeColor = System.Drawing.SystemColors.WindowText;
			this.newProfitTxt.HotKey = System.Windows.Forms.Keys.None;
			this.newProfitTxt.InputType = Fenrobex.ZalraNex.Gui.NumEdit.NumEditType.Integer;
			this.newProfitTxt.Location = new System.Drawing.Point(281, 446);
			this.newProfitTxt.Name = "newProfitTxt";
			this.newProfitTxt.ReadOnly = true;
			this.newProfitTxt.Size = new System.Drawing.Size(56, 20);
			this.newProfitTxt.TabIndex = 46;
			this.newProfitTxt.TabStop = false;
			this.newProfitTxt.Text = "0";
			// 
			// label82
			// 
			this.label82.Location = new System.Drawing.Point(341, 446);
			this.label82.Name = "label82";
			this.label82.Size = new System.Drawing.Size(16, 20);
			this.label82.TabIndex = 61;
			this.label82.Text = "%";
			this.label82.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// totPriceTxt
			// 
			this.totPriceTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.totPriceTxt.ForeColor = System.Drawing.SystemColors.WindowText;
			this.totPriceTxt.HotKey = System.Windows.Forms.Keys.None;
			this.totPriceTxt.InputType = Fenrobex.ZalraNex.Gui.NumEdit.NumEditType.Integer;
			this.totPriceTxt.Location = new System.Drawing.Point(281, 422);
			this.totPriceTxt.Name = "totPriceTxt";
			this.totPriceTxt.ReadOnly = true;
			this.totPriceTxt.Size = new System.Drawing.Size(56, 20);
			this.totPriceTxt.TabIndex = 45;
			this.totPriceTxt.TabStop = false;
			this.totPriceTxt.Text = "0";
			// 
			// label83
			// 
			this.label83.Location = new System.Drawing.Point(341, 422);
			this.label83.Name = "label83";
			this.label83.Size = new System.Drawing.Size(56, 20);
			this.label83.TabIndex = 44;
			this.label83.Text = "SKK";
			this.label83.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label84
			// 
			this.label84.Location = new System.Drawing.Point(145, 342);
			this.label84.Name = "label84";
			this.label84.Size = new System.Drawing.Size(12, 20);
			this.label84.TabIndex = 54;
			this.label84.Text = "3";
			// 
			// label85
			// 
			this.label85.Location = new System.Drawing.Point(125, 342);
			this.label85.Name = "label85";
			this.label85.Size = new System.Drawing.Size(20, 20);
			this.label85.TabIndex = 52;
			this.label85.Text = "/m";
			this.label85.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label86
			// 
			this.label86.Location = new System.Drawing.Point(145, 390);
			this.label86.Name = "label86";
			this.label86.Size = new System.Drawing.Size(12, 20);
			this.label86.TabIndex = 55;
			this.label86.Text = "3";
			// 
			// label90
			// 
			this.label90.Location = new System.Drawing.Point(125, 390);
			this.label90.Name = "label90";
			this.label90.Size = new System.Drawing.Size(20, 20);
			this.label90.TabIndex = 51;
			this.label90.Text = "/m";
			this.label90.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox3.Controls.Add(this.profitValueNum);
			this.groupBox3.Controls.Add(this.totCosts);
			this.groupBox3.Controls.Add(this.label91);
			this.groupBox3.Controls.Add(this.label87);
			this.groupBox3.Controls.Add(this.label88);
			this.groupBox3.Controls.Add(this.label89);
			this.groupBox3.Controls.Add(this.matPrice);
			this.groupBox3.Controls.Add(this.label92);
			this.groupBox3.Controls.Add(this.labourCosts);
			this.groupBox3.Controls.Add(this.netProfitTxt);
			this.groupBox3.Controls.Add(this.burderRate);
			this.groupBox3.Controls.Add(this.laCurrency1);
			this.groupBox3.Controls.Add(this.label93);
			this.groupBox3.Controls.Add(this.label94);
			this.groupBox3.Controls.Add(this.label95);
			this.groupBox3.Controls.Add(this.label96);
			this.groupBox3.Controls.Add(this.salePriceTxt);
			this.groupBox3.Controls.Add(this.label97);
			this.groupBox3.Controls.Add(this.label98);
			this.groupBox3.Controls.Add(this.label99);
			this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox3.Location = new System.Drawing.Point(5, 154);
			this.groupBox3.Name = "groupBox3";
			this.translator1.SetResourceTextID(this.groupBox3, "0777");
			this.translator1.SetResourceTranslation(this.groupBox3, true);
			this.groupBox3.Size = new System.Drawing.Size(416, 168);
			this.groupBox3.TabIndex = 58;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "groupBox1";
			// 
			// profitValueNum
			// 
			this.profitValueNum.Location = new System.Drawing.Point(136, 112);
			this.profitValueNum.Name = "profitValueNum";
			this.profitValueNum.Size = new System.Drawing.Size(44, 20);
			this.profitValueNum.TabIndex = 0;
			this.profitValueNum.ValueChanged += new System.EventHandler(this.profit_Changed);
			// 
			// totCosts
			// 
			this.totCosts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.totCosts.Location = new System.Drawing.Point(204, 87);
			this.totCosts.Name = "totCosts";
			this.totCosts.ReadOnly = true;
			this.totCosts.Size = new System.Drawing.Size(56, 20);
			this.totCosts.TabIndex = 22;
			this.totCosts.TabStop = false;
			// 
			// label91
			// 
			this.label91.Location = new System.Drawing.Point(12, 112);
			this.label91.Name = "label91";
			this.translator1.SetResourceTextID(this.label91, "0771");
			this.translator1.SetResourceTranslation(this.label91, true);
			this.label91.Size = new System.Drawing.Size(124, 20);
			this.label91.TabIndex = 21;
			this.label91.Text = "label1";
			this.label91.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label87
			// 
			this.label87.Location = new System.Drawing.Point(12, 62);
			this.label87.Name = "label87";
			this.translator1.SetResourceTextID(this.label87, "0769");
			this.translator1.SetResourceTranslation(this.label87, true);
			this.label87.Size = new System.Drawing.Size(184, 20);
			this.label87.TabIndex = 19;
			this.label87.Text = "label3";
			this.label87.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label88
			// 
			this.label88.Location = new System.Drawing.Point(12, 37);
			this.label88.Name = "label88";
			this.translator1.SetResourceTextID(this.label88, "0770");
			this.translator1.SetResourceTranslation(this.label88, true);
			this.label88.Size = new System.Drawing.Size(184, 20);
			this.label88.TabIndex = 15;
			this.label88.Text = "label2";
			this.label88.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label89
			// 
			this.label89.Location = new System.Drawing.Point(12, 12);
			this.label89.Name = "label89";
			this.translator1.SetResourceTextID(this.label89, "0776");
			this.translator1.SetResourceTranslation(this.label89, true);
			this.label89.Size = new System.Drawing.Size(184, 20);
			this.label89.TabIndex = 15;
			this.label89.Text = "label2";
			this.label89.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// matPrice
			// 
			this.matPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.matPrice.Location = new System.Drawing.Point(204, 12);
			this.matPrice.Name = "matPrice";
			this.matPrice.ReadOnly = true;
			this.matPrice.Size = new System.Drawing.Size(56, 20);
			this.matPrice.TabIndex = 0;
			this.matPrice.TabStop = false;
			// 
			// label92
			// 
			this.label92.Location = new System.Drawing.Point(268, 12);
			this.label92.Name = "label92";
			this.label92.Size = new System.Drawing.Size(56, 20);
			this.label92.TabIndex = 16;
			this.label92.Text = "label1";
			this.label92.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labourCosts
			// 
			this.labourCosts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labourCosts.Location = new System.Drawing.Point(204, 37);
			this.labourCosts.Name = "labourCosts";
			this.labourCosts.ReadOnly = true;
			this.labourCosts.Size = new System.Drawing.Size(56, 20);
			this.labourCosts.TabIndex = 0;
			this.labourCosts.TabStop = false;
			// 
			// netProfitTxt
			// 
			this.netProfitTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.netProfitTxt.HotKey = System.Windows.Forms.Keys.None;
			this.netProfitTxt.InputType = Fenrobex.ZalraNex.Gui.NumEdit.NumEditType.Integer;
			this.netProfitTxt.Location = new System.Drawing.Point(204, 112);
			this.netProfitTxt.Name = "netProfitTxt";
			this.netProfitTxt.ReadOnly = true;
			this.netProfitTxt.Size = new System.Drawing.Size(56, 20);
			this.netProfitTxt.TabIndex = 20;
			this.netProfitTxt.TabStop = false;
			// 
			// burderRate
			// 
			this.burderRate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.burderRate.HotKey = System.Windows.Forms.Keys.None;
			this.burderRate.InputType = Fenrobex.ZalraNex.Gui.NumEdit.NumEditType.Integer;
			this.burderRate.Location = new System.Drawing.Point(204, 62);
			this.burderRate.MaxLength = 10;
			this.burderRate.Name = "burderRate";
			this.burderRate.ReadOnly = true;
			this.burderRate.Size = new System.Drawing.Size(56, 20);
			this.burderRate.TabIndex = 17;
			this.burderRate.TabStop = false;
			// 
			// laCurrency1
			// 
			this.laCurrency1.Location = new System.Drawing.Point(268, 62);
			this.laCurrency1.Name = "laCurrency1";
			this.laCurrency1.Size = new System.Drawing.Size(56, 20);
			this.laCurrency1.TabIndex = 18;
			this.laCurrency1.Text = "label1";
			this.laCurrency1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label93
			// 
			this.label93.Location = new System.Drawing.Point(268, 37);
			this.label93.Name = "label93";
			this.label93.Size = new System.Drawing.Size(56, 20);
			this.label93.TabIndex = 16;
			this.label93.Text = "label1";
			this.label93.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label94
			// 
			this.label94.Location = new System.Drawing.Point(12, 87);
			this.label94.Name = "label94";
			this.translator1.SetResourceTextID(this.label94, "0778");
			this.translator1.SetResourceTranslation(this.label94, true);
			this.label94.Size = new System.Drawing.Size(184, 20);
			this.label94.TabIndex = 19;
			this.label94.Text = "label4";
			this.label94.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label95
			// 
			this.label95.Location = new System.Drawing.Point(268, 87);
			this.label95.Name = "label95";
			this.label95.Size = new System.Drawing.Size(56, 20);
			this.label95.TabIndex = 18;
			this.label95.Text = "label1";
			this.label95.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label96
			// 
			this.label96.Location = new System.Drawing.Point(268, 112);
			this.label96.Name = "label96";
			this.label96.Size = new System.Drawing.Size(56, 20);
			this.label96.TabIndex = 18;
			this.label96.Text = "label1";
			this.label96.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// salePriceTxt
			// 
			this.salePriceTxt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.salePriceTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.salePriceTxt.ForeColor = System.Drawing.Color.Blue;
			this.salePriceTxt.HotKey = System.Windows.Forms.Keys.None;
			this.salePriceTxt.InputType = Fenrobex.ZalraNex.Gui.NumEdit.NumEditType.Integer;
			this.salePriceTxt.Location = new System.Drawing.Point(204, 140);
			this.salePriceTxt.Name = "salePriceTxt";
			this.salePriceTxt.ReadOnly = true;
			this.salePriceTxt.Size = new System.Drawing.Size(56, 20);
			this.salePriceTxt.TabIndex = 20;
			this.salePriceTxt.TabStop = false;
			// 
			// label97
			// 
			this.label97.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label97.ForeColor = System.Drawing.Color.Blue;
			this.label97.Location = new System.Drawing.Point(12, 140);
			this.label97.Name = "label97";
			this.translator1.SetResourceTextID(this.label97, "0779");
			this.translator1.SetResourceTranslation(this.label97, true);
			this.label97.Size = new System.Drawing.Size(184, 20);
			this.label97.TabIndex = 21;
			this.label97.Text = "label1";
			this.label97.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label98
			// 
			this.label98.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label98.ForeColor = System.Drawing.Color.Blue;
			this.label98.Location = new System.Drawing.Point(268, 140);
			this.label98.Name = "label98";
			this.label98.Size = new System.Drawing.Size(56, 20);
			this.label98.TabIndex = 18;
			this.label98.Text = "label1";
			this.label98.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label99
			// 
			this.label99.Location = new System.Drawing.Point(180, 112);
			this.label99.Name = "label99";
			this.label99.Size = new System.Drawing.Size(16, 20);
			this.label99.TabIndex = 29;
			this.label99.Text = "%";
			this.label99.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label100
			// 
			this.label100.Location = new System.Drawing.Point(76, 121);
			this.label100.Name = "label100";
			this.translator1.SetResourceTextID(this.label100, "0775");
			this.translator1.SetResourceTranslation(this.label100, true);
			this.label100.Size = new System.Drawing.Size(120, 20);
			this.label100.TabIndex = 38;
			this.label100.Text = "label2";
			this.label100.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label105
			// 
			this.label105.Location = new System.Drawing.Point(237, 342);
			this.label105.Name = "label105";
			this.label105.Size = new System.Drawing.Size(12, 20);
			this.label105.TabIndex = 53;
			this.label105.Text = "m";
			this.label105.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label106
			// 
			this.label106.Location = new System.Drawing.Point(249, 342);
			this.label106.Name = "label106";
			this.label106.Size = new System.Drawing.Size(12, 20);
			this.label106.TabIndex = 56;
			this.label106.Text = "3";
			// 
			// label101
			// 
			this.label101.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label101.Location = new System.Drawing.Point(9, 374);
			this.label101.Name = "label101";
			this.translator1.SetResourceTextID(this.label101, "0764");
			this.translator1.SetResourceTranslation(this.label101, true);
			this.label101.Size = new System.Drawing.Size(188, 12);
			this.label101.TabIndex = 68;
			this.label101.Text = "label35";
			// 
			// label102
			// 
			this.label102.Location = new System.Drawing.Point(153, 446);
			this.label102.Name = "label102";
			this.translator1.SetResourceTextID(this.label102, "0771");
			this.translator1.SetResourceTranslation(this.label102, true);
			this.label102.Size = new System.Drawing.Size(124, 20);
			this.label102.TabIndex = 49;
			this.label102.Text = "label1";
			this.label102.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label103
			// 
			this.label103.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label103.Location = new System.Drawing.Point(9, 326);
			this.label103.Name = "label103";
			this.translator1.SetResourceTextID(this.label103, "0759");
			this.translator1.SetResourceTranslation(this.label103, true);
			this.label103.Size = new System.Drawing.Size(188, 12);
			this.label103.TabIndex = 69;
			this.label103.Text = "label35";
			// 
			// label104
			// 
			this.label104.Location = new System.Drawing.Point(153, 422);
			this.label104.Name = "label104";
			this.translator1.SetResourceTextID(this.label104, "0752");
			this.translator1.SetResourceTranslation(this.label104, true);
			this.label104.Size = new System.Drawing.Size(124, 20);
			this.label104.TabIndex = 48;
			this.label104.Text = "label1";
			this.label104.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// alphaLabel
			// 
			this.alphaLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.alphaLabel.Location = new System.Drawing.Point(184, 44);
			this.alphaLabel.Name = "alphaLabel";
			this.alphaLabel.Size = new System.Drawing.Size(64, 20);
			this.alphaLabel.TabIndex = 12;
			this.alphaLabel.Text = "0";
			this.alphaLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label35
			// 
			this.label35.Location = new System.Drawing.Point(256, 20);
			this.label35.Name = "label35";
			this.translator1.SetResourceTextID(this.label35, "0741");
			this.translator1.SetResourceTranslation(this.label35, true);
			this.label35.Size = new System.Drawing.Size(32, 20);
			this.label35.TabIndex = 13;
			this.label35.Text = "pcs";
			this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// r2ValueLbl
			// 
			this.r2ValueLbl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.r2ValueLbl.Location = new System.Drawing.Point(184, 68);
			this.r2ValueLbl.Name = "r2ValueLbl";
			this.r2ValueLbl.Size = new System.Drawing.Size(64, 20);
			this.r2ValueLbl.TabIndex = 12;
			this.r2ValueLbl.Text = "0";
			this.r2ValueLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label37
			// 
			this.label37.Location = new System.Drawing.Point(256, 68);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(32, 20);
			this.label37.TabIndex = 13;
			this.label37.Text = "mm";
			this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label40
			// 
			this.label40.Font = new System.Drawing.Font("Symbol", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
			this.label40.Location = new System.Drawing.Point(156, 44);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(24, 20);
			this.label40.TabIndex = 13;
			this.label40.Text = "- a";
			this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label39
			// 
			this.label39.Location = new System.Drawing.Point(48, 44);
			this.label39.Name = "label39";
			this.translator1.SetResourceTextID(this.label39, "0743");
			this.translator1.SetResourceTranslation(this.label39, true);
			this.label39.Size = new System.Drawing.Size(104, 20);
			this.label39.TabIndex = 16;
			this.label39.Text = "Cutted part - alpha";
			this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label38
			// 
			this.label38.Location = new System.Drawing.Point(100, 68);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(80, 20);
			this.label38.TabIndex = 15;
			this.label38.Text = "r2";
			this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label36
			// 
			this.label36.Location = new System.Drawing.Point(100, 20);
			this.label36.Name = "label36";
			this.translator1.SetResourceTextID(this.label36, "0742");
			this.translator1.SetResourceTranslation(this.label36, true);
			this.label36.Size = new System.Drawing.Size(80, 20);
			this.label36.TabIndex = 14;
			this.label36.Text = "Boards";
			this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label34
			// 
			this.label34.Location = new System.Drawing.Point(256, 44);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(32, 20);
			this.label34.TabIndex = 13;
			this.label34.Text = "mm";
			this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// boardNumber
			// 
			this.boardNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.boardNumber.Location = new System.Drawing.Point(184, 20);
			this.boardNumber.Name = "boardNumber";
			this.boardNumber.Size = new System.Drawing.Size(64, 20);
			this.boardNumber.TabIndex = 12;
			this.boardNumber.Text = "0";
			this.boardNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// r1ValueLbl
			// 
			this.r1ValueLbl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.r1ValueLbl.Location = new System.Drawing.Point(184, 64);
			this.r1ValueLbl.Name = "r1ValueLbl";
			this.r1ValueLbl.Size = new System.Drawing.Size(64, 20);
			this.r1ValueLbl.TabIndex = 8;
			this.r1ValueLbl.Text = "0";
			this.r1ValueLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(256, 16);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(32, 20);
			this.label20.TabIndex = 4;
			this.label20.Text = "mm";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// prismHeight
			// 
			this.prismHeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.prismHeight.Location = new System.Drawing.Point(184, 16);
			this.prismHeight.Name = "prismHeight";
			this.prismHeight.Size = new System.Drawing.Size(64, 20);
			this.prismHeight.TabIndex = 8;
			this.prismHeight.Text = "0";
			this.prismHeight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(256, 40);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(32, 20);
			this.label18.TabIndex = 4;
			this.label18.Text = "mm";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// v1ValueLbl
			// 
			this.v1ValueLbl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.v1ValueLbl.Location = new System.Drawing.Point(184, 40);
			this.v1ValueLbl.Name = "v1ValueLbl";
			this.v1ValueLbl.Size = new System.Drawing.Size(64, 20);
			this.v1ValueLbl.TabIndex = 8;
			this.v1ValueLbl.Text = "0";
			this.v1ValueLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// v1Lbl
			// 
			this.v1Lbl.Location = new System.Drawing.Point(100, 40);
			this.v1Lbl.Name = "v1Lbl";
			this.v1Lbl.Size = new System.Drawing.Size(80, 20);
			this.v1Lbl.TabIndex = 7;
			this.v1Lbl.Text = "v1";
			this.v1Lbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// r1Lbl
			// 
			this.r1Lbl.Location = new System.Drawing.Point(100, 64);
			this.r1Lbl.Name = "r1Lbl";
			this.r1Lbl.Size = new System.Drawing.Size(80, 20);
			this.r1Lbl.TabIndex = 7;
			this.r1Lbl.Text = "r1";
			this.r1Lbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(256, 64);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(32, 20);
			this.label23.TabIndex = 4;
			this.label23.Text = "mm";
			this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// prismHeightLabel
			// 
			this.prismHeightLabel.Location = new System.Drawing.Point(100, 16);
			this.prismHeightLabel.Name = "prismHeightLabel";
			this.translator1.SetResourceTextID(this.prismHeightLabel, "0731");
			this.translator1.SetResourceTranslation(this.prismHeightLabel, true);
			this.prismHeightLabel.Size = new System.Drawing.Size(80, 20);
			this.prismHeightLabel.TabIndex = 7;
			this.prismHeightLabel.Text = "Prism height";
			this.prismHeightLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// bladesIIpositions
			// 
			this.bladesIIpositions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.bladesIIpositions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.bladesIIpositions.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.bladesIIpositions.ForeColor = System.Drawing.Color.Blue;
			this.bladesIIpositions.Location = new System.Drawing.Point(134, 42);
			this.bladesIIpositions.Name = "bladesIIpositions";
			this.bladesIIpositions.Size = new System.Drawing.Size(631, 20);
			this.bladesIIpositions.TabIndex = 11;
			this.bladesIIpositions.Text = "-";
			this.bladesIIpositions.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// bladesIpositions
			// 
			this.bladesIpositions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.bladesIpositions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.bladesIpositions.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.bladesIpositions.ForeColor = System.Drawing.Color.Blue;
			this.bladesIpositions.Location = new System.Drawing.Point(134, 14);
			this.bladesIpositions.Name = "bladesIpositions";
			this.bladesIpositions.Size = new System.Drawing.Size(631, 20);
			this.bladesIpositions.TabIndex = 10;
			this.bladesIpositions.Text = "label34";
			this.bladesIpositions.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// toolTip1
			// 
			this.toolTip1.AutoPopDelay = 500;
			this.toolTip1.InitialDelay = 500;
			this.toolTip1.ReshowDelay = 100;
			// 
			// splitter1
			// 
			this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter1.Location = new System.Drawing.Point(0, 25);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(995, 5);
			this.splitter1.TabIndex = 0;
			this.splitter1.TabStop = false;
			this.splitter1.Visible = false;
			// 
			// results
			// 
			this.results.Controls.Add(this.label42);
			this.results.Controls.Add(this.label41);
			this.results.Controls.Add(this.bladesIpositions);
			this.results.Controls.Add(this.bladesIIpositions);
			this.results.Controls.Add(this.qtyYield);
			this.results.Controls.Add(this.label52);
			this.results.Controls.Add(this.label56);
			this.results.Controls.Add(this.timberVolumeTotal);
			this.results.Controls.Add(this.label58);
			this.results.Controls.Add(this.label59);
			this.results.Controls.Add(this.label60);
			this.results.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.results.Location = new System.Drawing.Point(220, 581);
			this.results.Name = "results";
			this.results.Padding = new System.Windows.Forms.Padding(2);
			this.results.Size = new System.Drawing.Size(775, 128);
			this.results.TabIndex = 3;
			// 
			// label42
			// 
			this.label42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label42.Location = new System.Drawing.Point(16, 42);
			this.label42.Name = "label42";
			this.translator1.SetResourceTextID(this.label42, "0740");
			this.translator1.SetResourceTranslation(this.label42, true);
			this.label42.Size = new System.Drawing.Size(112, 20);
			this.label42.TabIndex = 13;
			this.label42.Text = "II. Pass";
			this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label41
			// 
			this.label41.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label41.Location = new System.Drawing.Point(16, 14);
			this.label41.Name = "label41";
			this.translator1.SetResourceTextID(this.label41, "0732");
			this.translator1.SetResourceTranslation(this.label41, true);
			this.label41.Size = new System.Drawing.Size(112, 20);
			this.label41.TabIndex = 12;
			this.label41.Text = "I. pass";
			this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// qtyYield
			// 
			this.qtyYield.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.qtyYield.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.qtyYield.ForeColor = System.Drawing.Color.Blue;
			this.qtyYield.Location = new System.Drawing.Point(216, 96);
			this.qtyYield.Name = "qtyYield";
			this.qtyYield.Size = new System.Drawing.Size(64, 20);
			this.qtyYield.TabIndex = 8;
			this.qtyYield.Text = "0";
			this.qtyYield.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label52
			// 
			this.label52.Location = new System.Drawing.Point(284, 96);
			this.label52.Name = "label52";
			this.label52.Size = new System.Drawing.Size(32, 20);
			this.label52.TabIndex = 13;
			this.label52.Text = "%";
			this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label56
			// 
			this.label56.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label56.Location = new System.Drawing.Point(20, 96);
			this.label56.Name = "label56";
			this.translator1.SetResourceTextID(this.label56, "0748");
			this.translator1.SetResourceTranslation(this.label56, true);
			this.label56.Size = new System.Drawing.Size(192, 20);
			this.label56.TabIndex = 13;
			this.label56.Text = "II. Pass";
			this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// timberVolumeTotal
			// 
			this.timberVolumeTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.timberVolumeTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.timberVolumeTotal.ForeColor = System.Drawing.Color.Blue;
			this.timberVolumeTotal.Location = new System.Drawing.Point(216, 68);
			this.timberVolumeTotal.Name = "timberVolumeTotal";
			this.timberVolumeTotal.Size = new System.Drawing.Size(64, 20);
			this.timberVolumeTotal.TabIndex = 8;
			this.timberVolumeTotal.Text = "0";
			this.timberVolumeTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label58
			// 
			this.label58.Location = new System.Drawing.Point(296, 68);
			this.label58.Name = "label58";
			this.label58.Size = new System.Drawing.Size(12, 20);
			this.label58.TabIndex = 4;
			this.label58.Text = "3";
			// 
			// label59
			// 
			this.label59.Location = new System.Drawing.Point(284, 68);
			this.label59.Name = "label59";
			this.label59.Size = new System.Drawing.Size(12, 20);
			this.label59.TabIndex = 4;
			this.label59.Text = "m";
			this.label59.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label60
			// 
			this.label60.Location = new System.Drawing.Point(80, 68);
			this.label60.Name = "label60";
			this.translator1.SetResourceTextID(this.label60, "0749");
			this.translator1.SetResourceTranslation(this.label60, true);
			this.label60.Size = new System.Drawing.Size(132, 20);
			this.label60.TabIndex = 7;
			this.label60.Text = "Timber volume";
			this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// pass1Grp
			// 
			this.pass1Grp.BackColor = SystemColors.Control;
			this.pass1Grp.Controls.Add(this.timberPass1);
			this.pass1Grp.Controls.Add(this.r1ValueLbl);
			this.pass1Grp.Controls.Add(this.label20);
			this.pass1Grp.Controls.Add(this.prismHeight);
			this.pass1Grp.Controls.Add(this.label18);
			this.pass1Grp.Controls.Add(this.v1ValueLbl);
			this.pass1Grp.Controls.Add(this.v1Lbl);
			this.pass1Grp.Controls.Add(this.r1Lbl);
			this.pass1Grp.Controls.Add(this.label23);
			this.pass1Grp.Controls.Add(this.prismHeightLabel);
			this.pass1Grp.Controls.Add(this.volumeSide1Pass);
			this.pass1Grp.Controls.Add(this.label43);
			this.pass1Grp.Controls.Add(this.label44);
			this.pass1Grp.Controls.Add(this.label45);
			this.pass1Grp.Dock = System.Windows.Forms.DockStyle.Top;
			this.pass1Grp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.pass1Grp.Location = new System.Drawing.Point(2, 2);
			this.pass1Grp.Name = "pass1Grp";
			this.translator1.SetResourceTextID(this.pass1Grp, "0732");
			this.translator1.SetResourceTranslation(this.pass1Grp, true);
			this.pass1Grp.Size = new System.Drawing.Size(332, 264);

			this.pass1Grp.TabIndex = 12;
			this.pass1Grp.TabStop = false;
			this.pass1Grp.Text = "I. pass";
			// 
			// timberPass1
			// 
			this.timberPass1.AllowNavigation = false;
			this.timberPass1.AllowSorting = false;
			this.timberPass1.BackgroundColor = SystemColors.Window;
			this.timberPass1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.timberPass1.CaptionVisible = false;
			this.timberPass1.DataMember = "";
			this.timberPass1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.timberPass1.HeaderFont = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.timberPass1.HeaderForeColor = SystemColors.ControlText;
			this.timberPass1.Location = new System.Drawing.Point(3, 117);
			this.timberPass1.Name = "timberPass1";
			this.timberPass1.ReadOnly = true;
			this.timberPass1.RowHeadersVisible = false;
			this.timberPass1.RowHeaderWidth = 15;
			this.timberPass1.Size = new System.Drawing.Size(326, 144);
			this.timberPass1.TabIndex = 9;
			this.timberPass1.Enter += new System.EventHandler(this.timberPass1_Enter);
			this.timberPass1.CurrentCellChanged += new System.EventHandler(this.timberPass1_CurrentCellChanged);
			this.timberPass1.Leave += new System.EventHandler(this.timberPass1_Leave);
			// 
			// volumeSide1Pass
			// 
			this.volumeSide1Pass.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.volumeSide1Pass.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.volumeSide1Pass.ForeColor = System.Drawing.Color.Blue;
			this.volumeSide1Pass.Location = new System.Drawing.Point(184, 88);
			this.volumeSide1Pass.Name = "volumeSide1Pass";
			this.volumeSide1Pass.Size = new System.Drawing.Size(64, 20);
			this.volumeSide1Pass.TabIndex = 8;
			this.volumeSide1Pass.Text = "0";
			this.volumeSide1Pass.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label43
			// 
			this.label43.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label43.Location = new System.Drawing.Point(252, 88);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(12, 20);
			this.label43.TabIndex = 4;
			this.label43.Text = "m";
			this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label44
			// 
			this.label44.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label44.Location = new System.Drawing.Point(264, 88);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(12, 20);
			this.label44.TabIndex = 4;
			this.label44.Text = "3";
			// 
			// label45
			// 
			this.label45.Location = new System.Drawing.Point(48, 88);
			this.label45.Name = "label45";
			this.translator1.SetResourceTextID(this.label45, "0746");
			this.translator1.SetResourceTranslation(this.label45, true);
			this.label45.Size = new System.Drawing.Size(132, 20);
			this.label45.TabIndex = 7;
			this.label45.Text = "Timber volume";
			this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.tabControl1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(220, 30);
			this.panel1.Name = "panel1";
			this.panel1.Padding = new System.Windows.Forms.Padding(2);
			this.panel1.Size = new System.Drawing.Size(439, 551);
			this.panel1.TabIndex = 4;
			// 
			// pass2Grp
			// 
			this.pass2Grp.Controls.Add(this.timberPass2);
			this.pass2Grp.Controls.Add(this.alphaLabel);
			this.pass2Grp.Controls.Add(this.label35);
			this.pass2Grp.Controls.Add(this.r2ValueLbl);
			this.pass2Grp.Controls.Add(this.label37);
			this.pass2Grp.Controls.Add(this.label40);
			this.pass2Grp.Controls.Add(this.label39);
			this.pass2Grp.Controls.Add(this.label38);
			this.pass2Grp.Controls.Add(this.label36);
			this.pass2Grp.Controls.Add(this.label34);
			this.pass2Grp.Controls.Add(this.boardNumber);
			this.pass2Grp.Controls.Add(this.volumeSide2Pass);
			this.pass2Grp.Controls.Add(this.label46);
			this.pass2Grp.Controls.Add(this.label47);
			this.pass2Grp.Controls.Add(this.label48);
			this.pass2Grp.Controls.Add(this.centralTimberVolume);
			this.pass2Grp.Controls.Add(this.label53);
			this.pass2Grp.Controls.Add(this.label54);
			this.pass2Grp.Controls.Add(this.label55);
			this.pass2Grp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pass2Grp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.pass2Grp.Location = new System.Drawing.Point(2, 266);
			this.pass2Grp.Name = "pass2Grp";
			this.translator1.SetResourceTextID(this.pass2Grp, "0740");
			this.translator1.SetResourceTranslation(this.pass2Grp, true);
			this.pass2Grp.Size = new System.Drawing.Size(332, 283);

			this.pass2Grp.TabIndex = 13;
			this.pass2Grp.TabStop = false;
			this.pass2Grp.Text = "II. Pass";
			// 
			// timberPass2
			// 
			this.timberPass2.AllowNavigation = false;
			this.timberPass2.BackgroundColor = SystemColors.Window;
			this.timberPass2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.timberPass2.CaptionVisible = false;
			this.timberPass2.DataMember = "";
			this.timberPass2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.timberPass2.HeaderFont = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.timberPass2.HeaderForeColor = SystemColors.ControlText;
			this.timberPass2.Location = new System.Drawing.Point(3, 168);
			this.timberPass2.Name = "timberPass2";
			this.timberPass2.ReadOnly = true;
			this.timberPass2.RowHeadersVisible = false;
			this.timberPass2.RowHeaderWidth = 15;
			this.timberPass2.Size = new System.Drawing.Size(326, 112);
			this.timberPass2.TabIndex = 10;
			this.timberPass2.Enter += new System.EventHandler(this.timberPass2_Enter);
			this.timberPass2.CurrentCellChanged += new System.EventHandler(this.timberPass2_CurrentCellChanged);
			this.timberPass2.Leave += new System.EventHandler(this.timberPass2_Leave);
			// 
			// volumeSide2Pass
			// 
			this.volumeSide2Pass.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.volumeSide2Pass.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.volumeSide2Pass.ForeColor = System.Drawing.Color.Blue;
			this.volumeSide2Pass.Location = new System.Drawing.Point(184, 92);
			this.volumeSide2Pass.Name = "volumeSide2Pass";
			this.volumeSide2Pass.Size = new System.Drawing.Size(64, 20);
			this.volumeSide2Pass.TabIndex = 8;
			this.volumeSide2Pass.Text = "0";
			this.volumeSide2Pass.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label46
			// 
			this.label46.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label46.Location = new System.Drawing.Point(264, 92);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(12, 20);
			this.label46.TabIndex = 4;
			this.label46.Text = "3";
			// 
			// label47
			// 
			this.label47.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label47.Location = new System.Drawing.Point(252, 92);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(12, 20);
			this.label47.TabIndex = 4;
			this.label47.Text = "m";
			this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label48
			// 
			this.label48.Location = new System.Drawing.Point(48, 92);
			this.label48.Name = "label48";
			this.translator1.SetResourceTextID(this.label48, "0746");
			this.translator1.SetResourceTranslation(this.label48, true);
			this.label48.Size = new System.Drawing.Size(132, 20);
			this.label48.TabIndex = 7;
			this.label48.Text = "Timber volume";
			this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// centralTimberVolume
			// 
			this.centralTimberVolume.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.centralTimberVolume.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.centralTimberVolume.ForeColor = System.Drawing.Color.Blue;
			this.centralTimberVolume.Location = new System.Drawing.Point(184, 116);
			this.centralTimberVolume.Name = "centralTimberVolume";
			this.centralTimberVolume.Size = new System.Drawing.Size(64, 20);
			this.centralTimberVolume.TabIndex = 8;
			this.centralTimberVolume.Text = "0";
			this.centralTimberVolume.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label53
			// 
			this.label53.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label53.Location = new System.Drawing.Point(264, 116);
			this.label53.Name = "label53";
			this.label53.Size = new System.Drawing.Size(12, 20);
			this.label53.TabIndex = 4;
			this.label53.Text = "3";
			// 
			// label54
			// 
			this.label54.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label54.Location = new System.Drawing.Point(252, 116);
			this.label54.Name = "label54";
			this.label54.Size = new System.Drawing.Size(12, 20);
			this.label54.TabIndex = 4;
			this.label54.Text = "m";
			this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label55
			// 
			this.label55.Location = new System.Drawing.Point(48, 116);
			this.label55.Name = "label55";
			this.translator1.SetResourceTextID(this.label55, "0747");
			this.translator1.SetResourceTranslation(this.label55, true);
			this.label55.Size = new System.Drawing.Size(132, 20);
			this.label55.TabIndex = 7;
			this.label55.Text = "Timber volume";
			this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "");
			this.imageList1.Images.SetKeyName(1, "");
			this.imageList1.Images.SetKeyName(2, "");
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.pass2Grp);
			this.panel2.Controls.Add(this.pass1Grp);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel2.Location = new System.Drawing.Point(659, 30);
			this.panel2.Name = "panel2";
			this.panel2.Padding = new System.Windows.Forms.Padding(2);
			this.panel2.Size = new System.Drawing.Size(336, 551);
			this.panel2.TabIndex = 5;
			this.panel2.Resize += new System.EventHandler(this.panel2_Resize);
			// 
			// imageSaveDialog
			// 
			this.imageSaveDialog.DefaultExt = "tif";
			this.imageSaveDialog.FileName = "cutlog";
			this.imageSaveDialog.Filter = "*.tif|*.tif";
			this.imageSaveDialog.Title = "save scheme as image";
			// 
			// patternCutDraw1
			// 
			
			this.patternCutDraw1.BaseFont = new System.Drawing.Font("Arial", 8F);
			this.patternCutDraw1.CenterBoardColor = System.Drawing.Color.Green;
			this.patternCutDraw1.LogColor = System.Drawing.Color.DarkGray;
			this.patternCutDraw1.LogLineThickness = 2;
			this.patternCutDraw1.MiddleZoneBoardColor = System.Drawing.Color.Blue;
			this.patternCutDraw1.MiddleZoneLineColor = System.Drawing.Color.LightGray;
			this.patternCutDraw1.Picture = null;
			this.patternCutDraw1.PrismLineColor = System.Drawing.Color.Blue;
			this.patternCutDraw1.SideZoneBoardColor = System.Drawing.Color.Red;
			// 
			// toolStrip1
			// 
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbPrint});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
			this.toolStrip1.Size = new System.Drawing.Size(995, 25);
			this.toolStrip1.TabIndex = 9;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// tsbPrint
			// 
			this.tsbPrint.Image = global::Fenrobex.CutLog.Properties.Resources.printer;
			this.tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbPrint.Name = "tsbPrint";
			this.tsbPrint.Size = new System.Drawing.Size(105, 22);
			this.tsbPrint.Text = "toolStripButton1";
			this.tsbPrint.Click += new System.EventHandler(this.buPrint_Click);
			// 
			// PatternCutForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(995, 709);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.results);
			this.Controls.Add(this.leftPanel);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.toolStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MinimumSize = new System.Drawing.Size(900, 728);
			this.Name = "PatternCutForm";
			this.translator1.SetResourceTextID(this, "0613");
			this.translator1.SetResourceTranslation(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Pattern cut optimalization";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PatternCutForm_KeyDown);
			tabPage1.ResumeLayout(false);
			tabPage1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.img)).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			this.leftPanel.ResumeLayout(false);
			this.panelLogDetail.ResumeLayout(false);
			this.logDetGrp.ResumeLayout(false);
			this.logDetGrp.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.sed_u)).EndInit();
			this.timberThicknessPanel.ResumeLayout(false);
			this.sideBoardThicknessGrp.ResumeLayout(false);
			this.sysParmGrp.ResumeLayout(false);
			this.timberRequestPanel.ResumeLayout(false);
			this.timberDetGrp.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.qtyText)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.profitValueNum)).EndInit();
			this.results.ResumeLayout(false);
			this.pass1Grp.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.timberPass1)).EndInit();
			this.panel1.ResumeLayout(false);
			this.pass2Grp.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.timberPass2)).EndInit();
			this.panel2.ResumeLayout(false);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Reloads everything that depends on the selected norm. The main thickness list is
		/// reloaded and handled before the five side-thickness combos get the new norm's data.
		/// </summary>
		private void normativesComboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			laNormDesc.Text = normativesComboBox1.Norm_Desc;
			thicknessComboBox1.LoadData(normativesComboBox1.Norm_Number);
			thicknessComboBox1_SelectedIndexChanged(this, null);
			// Length normative passed to every new optimizer and used by numEdit1_Leave for
			// clamping and rounding.
			length = normativesComboBox1.Norm_Length;
			normativesComboBox1.FillLengthComboBox(this.lengthCombo);
			this.thicknessCentralCB1.LoadData(normativesComboBox1.Norm_Number);
			this.thicknessCentralCB2.LoadData(normativesComboBox1.Norm_Number);
			this.thicknessCentralCB3.LoadData(normativesComboBox1.Norm_Number);
			this.thicknessCentralCB4.LoadData(normativesComboBox1.Norm_Number);
			this.thicknessCentralCB5.LoadData(normativesComboBox1.Norm_Number);
		}

		/// <summary>
		/// Rebuilds the width list for the new main thickness and filters the side thicknesses.
		/// Recounts are suppressed meanwhile, so only the single recount at the end runs.
		/// </summary>
		private void thicknessComboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			doRecount = false;
			if (pcl != null)
			{
				// Drops the user's small-end diameter override so the new thickness is optimized
				// from its own computed value. Setting sed_u to 0 starts no recount, because
				// sed_u_ValueChanged only acts on positive values.
				pcl.SED_U = 0;
				sed_u.Value = 0;
			}
			// Keeps the previously chosen width when it still appears in the refilled list;
			// otherwise the selection is left as the refill set it.
			string oldWidth = widthComboBox.Text;
			widthComboBox.BeginUpdate();
			this.thicknessComboBox1.FillWidthComboBox(widthComboBox);
			int pos = widthComboBox.FindStringExact(oldWidth);
			if (pos != -1) widthComboBox.SelectedIndex = pos;
			widthComboBox.EndUpdate();
			// Skipped when no thickness is selected, because int.Parse of empty text would throw.
			if(this.thicknessComboBox1.Text!="")
			{
				thicknessCentralCB1.FilterItems(int.Parse(this.thicknessComboBox1.Text));
				thicknessCentralCB2.FilterItems(int.Parse(this.thicknessComboBox1.Text));
				thicknessCentralCB3.FilterItems(int.Parse(this.thicknessComboBox1.Text));
				thicknessCentralCB4.FilterItems(int.Parse(this.thicknessComboBox1.Text));
				thicknessCentralCB5.FilterItems(int.Parse(this.thicknessComboBox1.Text));
			}
			doRecount = true;
			recountLogSize(this, null);
		}

		/// <summary>
		/// Normalizes a length box on leave: empty becomes "0", values below NORM_TIMBER_FROM are
		/// raised to it, then the text is rounded by NormativeRound. Non-numeric text makes
		/// int.Parse throw.
		/// </summary>
		private void numEdit1_Leave(object sender, System.EventArgs e)
		{
			if ((sender as TextBox).Text == "") (sender as TextBox).Text = "0";
			int value = int.Parse((sender as TextBox).Text);
			if (value < length.NORM_TIMBER_FROM) (sender as TextBox).Text = length.NORM_TIMBER_FROM.ToString();
			(sender as TextBox).Text = (length.NormativeRound(int.Parse((sender as TextBox).Text))).ToString();
		}

		/// <summary>
		/// Each call builds a fresh optimizer. Both the done and the nothing-found events go to
		/// pcl_OnOptimizeDone, so the display refreshes either way. Only InvalidCastException is
		/// caught, and it resets the log fields.
		/// </summary>
		private void recountLogSize()
		{
			try
			{
				pcl = this.getPatternCutOptimizer();
				this.patternCutDraw1.Optimizer = pcl;
				pcl.OnOptimizeDone += new PatternCutLog.OptimizeDone(pcl_OnOptimizeDone);
				pcl.OnNothingOptimize += new PatternCutLog.NothingOptimize(pcl_OnOptimizeDone);
				pcl.DoOptimization();
			}
			catch (InvalidCastException)
			{
				this.resetLogSize();
			}
		}
		/// <summary>
		/// Reads every input control into a new PatternCutLog and stores it in pcl as well as
		/// returning it.
		/// </summary>
		private PatternCutLog getPatternCutOptimizer()
		{
			pcl = new PatternCutLog(speciesComboBox1.SpeciesID, length, normativesComboBox1.Norm_Number);
			pcl.SideI = sideI.Checked;
			pcl.SideII = sideII.Checked;
			pcl.SED_U = (double)sed_u.Value;
			pcl.BoardThickness= this.thicknessComboBox1.THICKNESS;
			pcl.Side1BoardThickness[0] = thicknessCentralCB1.THICKNESS;
			pcl.Side1BoardThickness[1] = thicknessCentralCB2.THICKNESS;
			pcl.Side1BoardThickness[2] = thicknessCentralCB3.THICKNESS;
			pcl.Side1BoardThickness[3] = thicknessCentralCB4.THICKNESS;
			// Only five side-thickness combos exist, so slots 4 through 9 all take the fifth
			// combo's thickness.
			int th5 = thicknessCentralCB5.THICKNESS;
			pcl.Side1BoardThickness[4] = th5;
			pcl.Side1BoardThickness[5] = th5;
			pcl.Side1BoardThickness[6] = th5;
			pcl.Side1BoardThickness[7] = th5;
			pcl.Side1BoardThickness[8] = th5;
			pcl.Side1BoardThickness[9] = th5;
			// An empty or non-numeric width or length becomes 0.
			int boardWidth;
			try
			{
				boardWidth = int.Parse(widthComboBox.Text);
			}
			catch (InvalidCastException)
			{
				boardWidth = 0;
			}
			catch (FormatException)
			{
				boardWidth = 0;
			}
			pcl.BoardWidth= boardWidth;
			try
			{
				pcl.BoardLength = int.Parse(this.lengthCombo.Text); ;
			}
			catch (FormatException)
			{
				pcl.BoardLength = 0;
			}
			pcl.Taper = (int)this.taper;
			pcl.SawBladeWidth = this.sawBladeWidth;
			return pcl;
		}

		/// <summary>
		/// Species, width and length changes also discard the diameter override; since
		/// sed_u_ValueChanged ignores 0, only the explicit recount below runs.
		/// </summary>
		private void recountLogSizeWR(object sender, System.EventArgs e)
		{
			this.sed_u.Value = 0;
			this.recountLogSize(sender, e);
		}
		private void recountLogSize(object sender, System.EventArgs e)
		{
			if (doRecount==true) this.recountLogSize();
		}
		/// <summary>
		/// Changing the taper text raises recountLogSize through its TextChanged wiring, so a reset
		/// can start another recount while doRecount is true.
		/// </summary>
		private void resetLogSize()
		{
			this.led.Text = "0";
			this.taper.Text = "1";
		}
		/// <summary>
		/// Both grids get a fresh style and a new DataView over their data set; AllowNew false
		/// hides the empty new-row line.
		/// </summary>
		private void initTimberPassList()
		{
			this.timberPass1.TableStyles.Clear();
			this.timberPass1.TableStyles.Add(this.getTableStyle());
			DataView dv;
			dv = new DataView(TimberDS.TIMBER);
			dv.AllowNew = false;
			timberPass1.DataBindings.Clear();
			timberPass1.SetDataBinding(dv, "");
			this.timberPass2.TableStyles.Clear();
			this.timberPass2.TableStyles.Add(this.getTableStyle());
			DataView dv2;
			dv2 = new DataView(TimberDS2.TIMBER);
			dv2.AllowNew = false;
			timberPass2.DataBindings.Clear();
			timberPass2.SetDataBinding(dv2, "");
		}
		/// <summary>
		/// Four columns (pass, thickness, width, length); all share cs0_SetCellFormat for length
		/// highlighting.
		/// </summary>
		private QuarotixDataGridTableStyle getTableStyle()
		{
			QuarotixDataGridTableStyle tableStyle = new QuarotixDataGridTableStyle();
			tableStyle.AllowSorting = false;
			tableStyle.MappingName = "TIMBER";
			DataGridFormattableTextBoxColumn cs0 = new DataGridFormattableTextBoxColumn(0);
			cs0.MappingName = "PASS";
			cs0.Width = 50;
			cs0.HeaderText = this.rs[744];
			cs0.SetCellFormat += new FormatCellEventHandler(cs0_SetCellFormat);
			DataGridFormattableTextBoxColumn cs1 = new DataGridFormattableTextBoxColumn(0);
			cs1.MappingName = "THICKNESS";
			cs1.Width = 70;
			cs1.HeaderText = this.rs[714];
			cs1.SetCellFormat += new FormatCellEventHandler(cs0_SetCellFormat);
			DataGridFormattableTextBoxColumn cs2 = new DataGridFormattableTextBoxColumn(1);
			cs2.MappingName = "WIDTH";
			cs2.Width = 70;
			cs2.HeaderText = this.rs[718];
			cs2.ReadOnly = true;
			cs2.SetCellFormat += new FormatCellEventHandler(cs0_SetCellFormat);
			DataGridFormattableTextBoxColumn cs3 = new DataGridFormattableTextBoxColumn(2);
			cs3.MappingName = "LENGTH";
			cs3.Width = 70;
			cs3.HeaderText = this.rs[726];
			cs3.ReadOnly = true;
			cs3.SetCellFormat += new FormatCellEventHandler(cs0_SetCellFormat);
			tableStyle.GridColumnStyles.Add(cs0);
			tableStyle.GridColumnStyles.Add(cs1);
			tableStyle.GridColumnStyles.Add(cs2);
			tableStyle.GridColumnStyles.Add(cs3);
			return tableStyle;
		}
		/// <summary>
		/// Pushes every result of the finished optimization to the screen: labels, both pass grids,
		/// drawing, 3D view and the price tab.
		/// </summary>
		private void pcl_OnOptimizeDone(object sender)
		{
			PatternCutLog p = (PatternCutLog)sender;
			// Shows the user's override when one is set, otherwise the computed small-end
			// diameter. When this equals pcl.SED, sed_u_ValueChanged does not recount again.
			this.sed_u.Value = p.SED_U == 0 ? (decimal)p.SED : (decimal)p.SED_U;
			// Last accepted value; sed_u_ValueChanged rolls back to it when a recount throws.
			sed_last = (double)this.sed_u.Value;
			this.led.Text = p.LED.ToString();
			this.logVolume.Text = Math.Round(p.LogVolume, 4).ToString();
			this.ds.Text = Math.Round(p.Ds, 2).ToString();
			this.v1ValueLbl.Text = p.V1.ToString();
			this.r1ValueLbl.Text = p.R1.ToString();
			this.prismHeight.Text = p.PrismHeight.ToString();
			this.dd.Text = Math.Round(p.dD, 6).ToString();
			this.bladesIpositions.Text = p.BladesI;
			this.bladesIIpositions.Text = p.BladesII;
			this.boardNumber.Text = p.BoardNumber.ToString();
			this.centralTimberVolume.Text = p.CentralTimberVolume.ToString();
			this.alphaLabel.Text = p.Alpha.ToString();
			this.r2ValueLbl.Text = p.R2.ToString();
			this.volumeSide1Pass.Text = Math.Round(pcl.BoardFirstVolume, 4).ToString();
			this.volumeSide2Pass.Text = Math.Round(pcl.BoardSecondVolume, 4).ToString();
			this.qtyYield.Text = Math.Round(pcl.QuantitativeYield * 100, 2).ToString();
			this.timberVolumeTotal.Text = Math.Round(pcl.TimberVolumeTotal, 4).ToString();
			// Created on first use, then cleared and refilled on every run.
			if (this.TimberDS == null) this.TimberDS = new TIMBERDataSet();
			if (this.TimberDS2 == null) this.TimberDS2 = new TIMBERDataSet();
			TimberDS.Clear();
			TimberDS2.Clear();
			this.initTimberPassList();
			// The last row argument is 1 for first-pass boards and 2 for second-pass boards.
			foreach(Board firstBoard in pcl.BoardFirstPassSide)
			{
				TimberDS.TIMBER.AddTIMBERRow(firstBoard.Thickness, firstBoard.Width, firstBoard.Length, 1, 1);
			}
			foreach (Board secondBoard in pcl.BoardSecondPassSide)
			{
				TimberDS2.TIMBER.AddTIMBERRow(secondBoard.Thickness, secondBoard.Width, secondBoard.Length, 1, 2);
			}
			// Redraw and price refresh come last, after the grids and labels hold the new results.
			this.patternCutDraw1.RedrawPattern(); this.view3D.Refresh();
			this.priceModellingRefresh();
		}
		/// <summary>
		/// KeyPreview is on, so these Ctrl shortcuts reach the form before the focused control.
		/// </summary>
		private void PatternCutForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.Control == true)
			{
				switch (e.KeyCode)
				{
					case Keys.D:
						speciesComboBox1.Focus();
						e.Handled = true;
						break;
					case Keys.N:
						normativesComboBox1.Focus();
						e.Handled = true;
						break;
					case Keys.P:
						// Plain Ctrl+P prints; Ctrl+Shift+P is handled below as profiling.
						if (!e.Shift) this.printReport();
						break;
					case Keys.O:
						
						break;
				}
				if (e.Shift == true)
				{
					// Profiling shortcuts ask for confirmation first. Ctrl+Shift+R only flips
					// Normalize on the current optimizer and starts no recount.
					if (e.KeyCode == Keys.P && MessageBox.Show("Really?", "Profiling 1 - real", MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						e.Handled = true;
						this.doProfiling();
					}
					else if (e.KeyCode == Keys.O && MessageBox.Show("Really?", "Profiling - core", MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						e.Handled = true;
						this.optimizationProfiling();
						
					}
					else if (e.KeyCode == Keys.R)//normalizace 1/2
					{
						e.Handled = true;
						pcl.Normalize = !pcl.Normalize;
					}
				}
			}
		}

		/// <summary>
		/// Propagates the first side thickness to combos 2-5 according to the width mode; Custom
		/// mode changes nothing and only recounts. Recounts from combos 2-5 are suppressed while
		/// they are set.
		/// </summary>
		private void thicknessCentralCB1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.widthEqualRadio.Checked == true)
			{
				doRecount = false;
				if(thicknessCentralCB2.Items.Count>0)thicknessCentralCB2.SelectedIndex = thicknessCentralCB1.SelectedIndex;
				if(thicknessCentralCB3.Items.Count>0)thicknessCentralCB3.SelectedIndex = thicknessCentralCB1.SelectedIndex;
				if(thicknessCentralCB4.Items.Count>0)thicknessCentralCB4.SelectedIndex = thicknessCentralCB1.SelectedIndex;
				if(thicknessCentralCB5.Items.Count>0)thicknessCentralCB5.SelectedIndex = thicknessCentralCB1.SelectedIndex;
				doRecount = true;
			}
			else if (this.widthStepRadio.Checked == true)
			{
				doRecount = false;
				if(thicknessCentralCB2.Items.Count>0)
				{
					int index = thicknessCentralCB1.SelectedIndex;
					// Decreasing mode steps one index down per combo with a floor of 0: CB1 at
					// index 3 gives 2, 1, 0, 0.
					thicknessCentralCB2.SelectedIndex = index>0?index-1:0;
				}
				if(thicknessCentralCB3.Items.Count>0)
				{
					int index = thicknessCentralCB2.SelectedIndex;
					thicknessCentralCB3.SelectedIndex = index>0?index-1:0;
				}
				if(thicknessCentralCB4.Items.Count>0)
				{
					int index = thicknessCentralCB3.SelectedIndex;
					thicknessCentralCB4.SelectedIndex = index>0?index-1:0;
				}
				if(thicknessCentralCB5.Items.Count>0)
				{
					int index = thicknessCentralCB4.SelectedIndex;
					thicknessCentralCB5.SelectedIndex = index>0?index-1:0;
				}
				doRecount = true;
			}
			this.recountLogSize(this, null);
		}

		/// <summary>
		/// Wired to the Equal and Decreasing radios. Switching between those two raises it twice,
		/// once for the radio turning off and once for the one turning on; choosing Custom raises
		/// it through the radio that turns off.
		/// </summary>
		private void widthCustomRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			this.thicknessCentralCB2.Enabled = 
				this.thicknessCentralCB3.Enabled = 
				this.thicknessCentralCB4.Enabled = 
				this.thicknessCentralCB5.Enabled = this.widthCustomRadio.Checked;
			this.thicknessCentralCB1_SelectedIndexChanged(this, null);

		}

		/// <summary>
		/// While the grid has focus, the drawing fills the side board matching the grid's current
		/// row.
		/// </summary>
		private void timberPass1_Enter(object sender, System.EventArgs e)
		{
			this.patternCutDraw1.FillSideBoard = true;
			this.patternCutDraw1.FillSideBoardNum = this.timberPass1.CurrentRowIndex;
			this.patternCutDraw1.RedrawPattern();

		}

		private void timberPass1_Leave(object sender, System.EventArgs e)
		{
			this.patternCutDraw1.FillSideBoard = false;
			this.patternCutDraw1.RedrawPattern();

		}

		private void timberPass1_CurrentCellChanged(object sender, System.EventArgs e)
		{
			this.patternCutDraw1.FillSideBoardNum = this.timberPass1.CurrentRowIndex;
			this.patternCutDraw1.RedrawPattern();
		}

		private void timberPass2_Leave(object sender, System.EventArgs e)
		{
			this.patternCutDraw1.FillSide2Board = false;
			this.patternCutDraw1.RedrawPattern();
		}

		private void timberPass2_Enter(object sender, System.EventArgs e)
		{
			this.patternCutDraw1.FillSide2Board = true;
			this.patternCutDraw1.FillSide2BoardNum = this.timberPass2.CurrentRowIndex;
			this.patternCutDraw1.RedrawPattern();
		}

		private void timberPass2_CurrentCellChanged(object sender, System.EventArgs e)
		{
			this.patternCutDraw1.FillSide2BoardNum = this.timberPass2.CurrentRowIndex;
			this.patternCutDraw1.RedrawPattern();
		}

		/// <summary>
		/// Keeps the first-pass group at half the panel height; the second-pass group fills the
		/// rest.
		/// </summary>
		private void panel2_Resize(object sender, System.EventArgs e)
		{
			this.pass1Grp.Height = panel2.Height / 2;
		}

		/// <summary>
		/// Rows other than the current one whose LENGTH differs from the optimizer's board length
		/// get red text; the current row keeps its default colours.
		/// </summary>
		private void cs0_SetCellFormat(object sender, DataGridFormatCellEventArgs e)
		{
			if (e.DataGrid.CurrentRowIndex != e.Row)
			{
				TIMBERDataSet.TIMBERRow tr = (TIMBERDataSet.TIMBERRow)((e.DataGrid.DataSource as DataView)[e.Row]).Row;
				if (tr.LENGTH != pcl.BoardLength)
				{
					e.ForeBrush = new SolidBrush(Color.Red);
				}
			}
		}

		/// <summary>
		/// Saves the shown picture as TIFF to the chosen file.
		/// </summary>
		private void saveImageMI_Click(object sender, System.EventArgs e)
		{
			if (this.imageSaveDialog.ShowDialog() == DialogResult.OK)
			{
				this.img.Image.Save(imageSaveDialog.FileName, System.Drawing.Imaging.ImageFormat.Tiff);
			}
		}

		private void printReportMI_Click(object sender, System.EventArgs e)
		{
			this.printReport();
		}

		/// <summary>
		/// After the preview the drawing is pointed back at img and the optimization is rerun, so
		/// its callback redraws the on-screen picture.
		/// </summary>
		private void printReport()
		{
			if (xm.DisableControls == false)
			{
				this.patternCutDraw1.printPreview();
				this.patternCutDraw1.Picture = img;
				pcl.DoOptimization();
			}
			else this.rs.ErrorMessage(7);//dokud nejsou nastaveny parametry k-ru a b je zakazan tisk
		}

		private void buPrint_Click(object sender, System.EventArgs e)
		{
			this.printReport();

		}

		/// <summary>
		/// The camera sits on the diagonal at 0.6 times the board length, looking at the origin
		/// with y up: length 400 puts the eye at (240, 240, 240). Rotations about X, then Y, then Z
		/// are applied before axes and boards are drawn.
		/// </summary>
		private void quarotixBase3DControl1_Paint(object sender, PaintEventArgs e)
		{
			double c = this.pcl.BoardLength*0.6;
			Gl.glClear(Gl.GL_COLOR_BUFFER_BIT | Gl.GL_DEPTH_BUFFER_BIT);
			Gl.glLoadIdentity();
			// smaze aktualni matici a pro dalsi operace nastavi matici jednotkovou
			Gl.glTranslatef(0, 0, 0);
			// posun na pozadovanou pozici
			// Nastaveni pohledu kamery
			Glu.gluLookAt(c, c, c, 0.0, 0.0, 0.0, 0.0, 1.0, 0.0);
			// EYE - Oko (x, y, z)
			// CENTER - Pozice kam se divam 
			// UP - Orientace telesa kam se divam (urcuje "nahoru")
			// otoceni pozorovaneho 3D objektu podle globalni souradnicove osy "x"
			Gl.glRotatef(this.view3D.RotationX, 1, 0, 0);
			// otoceni podle globalni souradnicove osy "y"
			Gl.glRotatef(this.view3D.RotationY, 0, 1, 0);
			// otoceni podle globalni souradnicove osy "z"
			Gl.glRotatef(this.view3D.RotationZ, 0, 0, 1);
			this.view3D.wiDrawAxes();
			this.view3D.wiDraw3DBoards(this.pcl);
            // zajisti prekresleni
			Gl.glFlush();
		}


		/// <summary>
		/// Small-end diameter that last recounted without an exception.
		/// </summary>
		private double sed_last;
		private void sed_u_ValueChanged(object sender, System.EventArgs e)
		{
			if (pcl == null) return;
			// Upper bound is SED_STD/10 + 20: SED_STD 300 gives a maximum of 50.
			if (this.sed_u.Value > ((decimal)pcl.SED_STD / 10) + 20) this.sed_u.Value = ((decimal)pcl.SED_STD / 10)  + 20;
			// Recounts only for a positive value different from the computed SED, so the value
			// written back by pcl_OnOptimizeDone and the 0 written by resets start no extra run.
			if (this.sed_u.Value != (decimal)pcl.SED && this.sed_u.Value > 0)
			{
				pcl.SED_U = (double)this.sed_u.Value;
				try
				{
					// Exceptions other than InvalidCastException pass through recountLogSize and
					// land here; the value is restored to sed_last and the handler runs again with
					// it.
					recountLogSize(this, null);
					sed_last = (double)this.sed_u.Value;
				}
				catch
				{
					this.sed_u.Value = (decimal)sed_last;
					this.sed_u_ValueChanged(sender, e);
				}
			}
		}
		/// <summary>
		/// Builds an optimizer like getPatternCutOptimizer but without the side flags, the diameter
		/// override or event handlers. It then times 100000 runs and reports the count, the total
		/// seconds and the schemes per second. The profiling instance replaces pcl.
		/// </summary>
		private void optimizationProfiling()
		{
			try
			{
				pcl = new PatternCutLog(speciesComboBox1.SpeciesID, length, normativesComboBox1.Norm_Number);
				pcl.BoardThickness= this.thicknessComboBox1.THICKNESS;
				pcl.Side1BoardThickness[0] = thicknessCentralCB1.THICKNESS;
				pcl.Side1BoardThickness[1] = thicknessCentralCB2.THICKNESS;
				pcl.Side1BoardThickness[2] = thicknessCentralCB3.THICKNESS;
				pcl.Side1BoardThickness[3] = thicknessCentralCB4.THICKNESS;
				int th5 = thicknessCentralCB5.THICKNESS;
				pcl.Side1BoardThickness[4] = th5;
				pcl.Side1BoardThickness[5] = th5;
				pcl.Side1BoardThickness[6] = th5;
				pcl.Side1BoardThickness[7] = th5;
				pcl.Side1BoardThickness[8] = th5;
				pcl.Side1BoardThickness[9] = th5;
				int boardWidth;
				try
				{
					boardWidth = int.Parse(widthComboBox.Text);
				}
				catch (InvalidCastException)
				{
					boardWidth = 0;
				}
				catch (FormatException)
				{
					boardWidth = 0;
				}
				pcl.BoardWidth= boardWidth;
				try
				{
					pcl.BoardLength = int.Parse(this.lengthCombo.Text); ;
				}
				catch (FormatException)
				{
					pcl.BoardLength = 0;
				}
				pcl.Taper = (int)this.taper;
				pcl.SawBladeWidth = this.sawBladeWidth;
				DateTime dt1 = DateTime.Now;
				int mx=100000;
				for (int i=0;i<mx;i++) { pcl.DoOptimization(); }
				DateTime dt2 = DateTime.Now;
				TimeSpan ts = dt2-dt1;
				double ttime=ts.TotalSeconds;
				// Example: 100000 runs in 20 seconds give 5000 schemes per second.
				double sper = mx/ttime;
				MessageBox.Show(string.Format("Spočítaných schém:{0}\nCelkový čas:{1}\nschém za sekundu:{2}",mx,ttime,sper));
			}
			catch (InvalidCastException)
			{
				this.resetLogSize();
			}

		}
		/// <summary>
		/// Walks every main thickness and, for each one, every width, counting one scheme per width
		/// selection. The thickness handler still ends with its own recount. Each width selection
		/// recounts through recountLogSizeWR, because doRecount is true by then.
		/// </summary>
		private void doProfiling()
		{
			double sp=0;
			DateTime dt1 = DateTime.Now;
			thicknessComboBox1.SelectedIndex=0;
			for(int i=0;i<thicknessComboBox1.Items.Count;i++)
			{
				doRecount = false;
				thicknessComboBox1.SelectedIndex=i;
				widthComboBox.SelectedIndex=0;
				for(int j=0;j<widthComboBox.Items.Count;j++)
				{
					doRecount = true;
					widthComboBox.SelectedIndex=j;
					sp++;
				}
			}
			DateTime dt2 = DateTime.Now;
			TimeSpan ts = dt2-dt1;
			double sper = sp/ts.TotalSeconds;
			MessageBox.Show(string.Format("Spočítaných schém:{0}\nCelkový čas:{1}\nschém za sekundu:{2}",sp,ts.TotalSeconds,sper));
			// Leaves recounting enabled whatever state the loop ended in.
			doRecount = true;
		}



	}
}
