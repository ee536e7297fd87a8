/*
 * Lays out the inputs of one thickness of a norm, all in whole millimetres: the thickness, the
 * range and step of its widths, and the plus and minus deviations of the thickness and of the two
 * width tolerances, each tolerance applying from its own width on. The fields are public so a
 * hosting form binds and reads them directly.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Fenrobex.ZalraNex.Gui;

namespace Fenrobex.Quarotix.gui.controls
{
	public sealed class ThicknessDetail : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Thickness, the width limits, the width step and the tolerance start widths each take at
		/// most four characters.
		/// </summary>
		public Fenrobex.ZalraNex.Gui.NumEdit ThThickness;
		public Fenrobex.ZalraNex.Gui.NumEdit ThWidthFrom;
		public Fenrobex.ZalraNex.Gui.NumEdit ThWidthTo;
		public Fenrobex.ZalraNex.Gui.NumEdit ThWidthStep;
		/// <summary>
		/// Shown in the size deviation row, below the + and - column headers; the deviation fields
		/// take at most three characters.
		/// </summary>
		public Fenrobex.ZalraNex.Gui.NumEdit thThicknessPlus;
		public Fenrobex.ZalraNex.Gui.NumEdit thThicknessMinus;
		/// <summary>
		/// The width from which the first tolerance applies; the second tolerance row uses the same
		/// label text id.
		/// </summary>
		public Fenrobex.ZalraNex.Gui.NumEdit ToleranceFrom1;
		public Fenrobex.ZalraNex.Gui.NumEdit TolerancePlus1;
		public Fenrobex.ZalraNex.Gui.NumEdit ToleranceMinus1;
		public Fenrobex.ZalraNex.Gui.NumEdit ToleranceFrom2;
		public Fenrobex.ZalraNex.Gui.NumEdit TolerancePlus2;
		public Fenrobex.ZalraNex.Gui.NumEdit ToleranceMinus2;
		private Label laThickness;
		private Label laWidthFrom;
		private Label laWidthTo;
		private Label laWidthStep;
		private Label laFrom;
		private Label laPlus;
		private Label laMinus;
		private Label laThDeviation;
		private Label laTolerance1;
		private Label laTolerance2;
		private Fenrobex.ZalraNex.Localization.Translator translator1;
		/// <summary>
		/// Holds the translator, so Dispose releases it together with the control.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public ThicknessDetail()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			// Components are released only on an explicit Dispose; a finalizer call passes false
			// and skips them.
			if( disposing )
			{
				if ( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.laThickness = new Label();
			this.laWidthFrom = new Label();
			this.laWidthTo = new Label();
			this.laWidthStep = new Label();
			this.laFrom = new Label();
			this.laPlus = new Label();
			this.laMinus = new Label();
			this.laThDeviation = new Label();
			this.laTolerance1 = new Label();
			this.laTolerance2 = new Label();
			this.ThThickness = new NumEdit();
			this.ThWidthFrom = new NumEdit();
			this.ThWidthTo = new NumEdit();
			this.ThWidthStep = new NumEdit();
			this.thThicknessPlus = new NumEdit();
			this.thThicknessMinus = new NumEdit();
			this.ToleranceFrom1 = new NumEdit();
			this.TolerancePlus1 = new NumEdit();
			this.ToleranceMinus1 = new NumEdit();
			this.ToleranceFrom2 = new NumEdit();
			this.TolerancePlus2 = new NumEdit();
			this.ToleranceMinus2 = new NumEdit();
			this.translator1 = new Fenrobex.ZalraNex.Localization.Translator(this.components);
			this.SuspendLayout();
			// 
			// laThickness
			// 
			this.laThickness.Location = new Point(4, 8);
			this.laThickness.Name = "laThickness";
			this.translator1.SetResourceTextID(this.laThickness, "0714");
			this.translator1.SetResourceTranslation(this.laThickness, true);
			this.laThickness.Size = new Size(140, 20);
			this.laThickness.TabIndex = 12;
			this.laThickness.Text = "Thickness";
			this.laThickness.TextAlign = ContentAlignment.MiddleRight;
			// 
			// laWidthFrom
			// 
			this.laWidthFrom.Location = new Point(4, 36);
			this.laWidthFrom.Name = "laWidthFrom";
			this.translator1.SetResourceTextID(this.laWidthFrom, "0715");
			this.translator1.SetResourceTranslation(this.laWidthFrom, true);
			this.laWidthFrom.Size = new Size(140, 20);
			this.laWidthFrom.TabIndex = 13;
			this.laWidthFrom.Text = "Width from";
			this.laWidthFrom.TextAlign = ContentAlignment.MiddleRight;
			// 
			// laWidthTo
			// 
			this.laWidthTo.Location = new Point(4, 64);
			this.laWidthTo.Name = "laWidthTo";
			this.translator1.SetResourceTextID(this.laWidthTo, "0716");
			this.translator1.SetResourceTranslation(this.laWidthTo, true);
			this.laWidthTo.Size = new Size(140, 20);
			this.laWidthTo.TabIndex = 14;
			this.laWidthTo.Text = "Width to";
			this.laWidthTo.TextAlign = ContentAlignment.MiddleRight;
			// 
			// laWidthStep
			// 
			this.laWidthStep.Location = new Point(4, 92);
			this.laWidthStep.Name = "laWidthStep";
			this.translator1.SetResourceTextID(this.laWidthStep, "0717");
			this.translator1.SetResourceTranslation(this.laWidthStep, true);
			this.laWidthStep.Size = new Size(140, 20);
			this.laWidthStep.TabIndex = 15;
			this.laWidthStep.Text = "Width step";
			this.laWidthStep.TextAlign = ContentAlignment.MiddleRight;
			// 
			// laFrom
			// 
			this.laFrom.Location = new Point(148, 124);
			this.laFrom.Name = "laFrom";
			this.translator1.SetResourceTextID(this.laFrom, "0713");
			this.translator1.SetResourceTranslation(this.laFrom, true);
			this.laFrom.Size = new Size(44, 20);
			this.laFrom.TabIndex = 16;
			this.laFrom.Text = "from";
			this.laFrom.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// laPlus
			// 
			this.laPlus.Location = new Point(196, 124);
			this.laPlus.Name = "laPlus";
			this.laPlus.Size = new Size(36, 20);
			this.laPlus.TabIndex = 17;
			this.laPlus.Text = "+";
			this.laPlus.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// laMinus
			// 
			this.laMinus.Location = new Point(236, 124);
			this.laMinus.Name = "laMinus";
			this.laMinus.Size = new Size(36, 20);
			this.laMinus.TabIndex = 18;
			this.laMinus.Text = "-";
			this.laMinus.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// laThDeviation
			// 
			this.laThDeviation.Location = new Point(4, 144);
			this.laThDeviation.Name = "laThDeviation";
			this.translator1.SetResourceTextID(this.laThDeviation, "0725");
			this.translator1.SetResourceTranslation(this.laThDeviation, true);
			this.laThDeviation.Size = new Size(140, 20);
			this.laThDeviation.TabIndex = 19;
			this.laThDeviation.Text = "size deviation";
			this.laThDeviation.TextAlign = ContentAlignment.MiddleRight;
			// 
			// laTolerance1
			// 
			this.laTolerance1.Location = new Point(4, 172);
			this.laTolerance1.Name = "laTolerance1";
			this.translator1.SetResourceTextID(this.laTolerance1, "0719");
			this.translator1.SetResourceTranslation(this.laTolerance1, true);
			this.laTolerance1.Size = new Size(140, 20);
			this.laTolerance1.TabIndex = 20;
			this.laTolerance1.Text = "Width tolerance";
			this.laTolerance1.TextAlign = ContentAlignment.MiddleRight;
			// 
			// laTolerance2
			// 
			this.laTolerance2.Location = new Point(4, 200);
			this.laTolerance2.Name = "laTolerance2";
			this.translator1.SetResourceTextID(this.laTolerance2, "0719");
			this.translator1.SetResourceTranslation(this.laTolerance2, true);
			this.laTolerance2.Size = new Size(140, 20);
			this.laTolerance2.TabIndex = 21;
			this.laTolerance2.Text = "Width tolerance";
			this.laTolerance2.TextAlign = ContentAlignment.MiddleRight;
			// 
			// ThThickness
			// 
			this.ThThickness.BorderStyle = BorderStyle.FixedSingle;
			this.ThThickness.HotKey = Keys.None;
			this.ThThickness.InputType = NumEdit.NumEditType.Integer;
			this.ThThickness.Location = new Point(148, 8);
			this.ThThickness.MaxLength = 4;
			this.ThThickness.Name = "ThThickness";
			this.ThThickness.Size = new Size(44, 20);
			this.ThThickness.TabIndex = 0;
			// 
			// ThWidthFrom
			// 
			this.ThWidthFrom.BorderStyle = BorderStyle.FixedSingle;
			this.ThWidthFrom.HotKey = Keys.None;
			this.ThWidthFrom.InputType = NumEdit.NumEditType.Integer;
			this.ThWidthFrom.Location = new Point(148, 36);
			this.ThWidthFrom.MaxLength = 4;
			this.ThWidthFrom.Name = "ThWidthFrom";
			this.ThWidthFrom.Size = new Size(44, 20);
			this.ThWidthFrom.TabIndex = 1;
			// 
			// ThWidthTo
			// 
			this.ThWidthTo.BorderStyle = BorderStyle.FixedSingle;
			this.ThWidthTo.HotKey = Keys.None;
			this.ThWidthTo.InputType = NumEdit.NumEditType.Integer;
			this.ThWidthTo.Location = new Point(148, 64);
			this.ThWidthTo.MaxLength = 4;
			this.ThWidthTo.Name = "ThWidthTo";
			this.ThWidthTo.Size = new Size(44, 20);
			this.ThWidthTo.TabIndex = 2;
			// 
			// ThWidthStep
			// 
			this.ThWidthStep.BorderStyle = BorderStyle.FixedSingle;
			this.ThWidthStep.HotKey = Keys.None;
			this.ThWidthStep.InputType = NumEdit.NumEditType.Integer;
			this.ThWidthStep.Location = new Point(148, 92);
			this.ThWidthStep.MaxLength = 4;
			this.ThWidthStep.Name = "ThWidthStep";
			this.ThWidthStep.Size = new Size(44, 20);
			this.ThWidthStep.TabIndex = 3;
			// 
			// thThicknessPlus
			// 
			this.thThicknessPlus.BorderStyle = BorderStyle.FixedSingle;
			this.thThicknessPlus.HotKey = Keys.None;
			this.thThicknessPlus.InputType = NumEdit.NumEditType.Integer;
			this.thThicknessPlus.Location = new Point(196, 144);
			this.thThicknessPlus.MaxLength = 3;
			this.thThicknessPlus.Name = "thThicknessPlus";
			this.thThicknessPlus.Size = new Size(36, 20);
			this.thThicknessPlus.TabIndex = 4;
			// 
			// thThicknessMinus
			// 
			this.thThicknessMinus.BorderStyle = BorderStyle.FixedSingle;
			this.thThicknessMinus.HotKey = Keys.None;
			this.thThicknessMinus.InputType = NumEdit.NumEditType.Integer;
			this.thThicknessMinus.Location = new Point(236, 144);
			this.thThicknessMinus.MaxLength = 3;
			this.thThicknessMinus.Name = "thThicknessMinus";
			this.thThicknessMinus.Size = new Size(36, 20);
			this.thThicknessMinus.TabIndex = 5;
			// 
			// ToleranceFrom1
			// 
			this.ToleranceFrom1.BorderStyle = BorderStyle.FixedSingle;
			this.ToleranceFrom1.HotKey = Keys.None;
			this.ToleranceFrom1.InputType = NumEdit.NumEditType.Integer;
			this.ToleranceFrom1.Location = new Point(148, 172);
			this.ToleranceFrom1.MaxLength = 4;
			this.ToleranceFrom1.Name = "ToleranceFrom1";
			this.ToleranceFrom1.Size = new Size(44, 20);
			this.ToleranceFrom1.TabIndex = 6;
			// 
			// TolerancePlus1
			// 
			this.TolerancePlus1.BorderStyle = BorderStyle.FixedSingle;
			this.TolerancePlus1.HotKey = Keys.None;
			this.TolerancePlus1.InputType = NumEdit.NumEditType.Integer;
			this.TolerancePlus1.Location = new Point(196, 172);
			this.TolerancePlus1.MaxLength = 3;
			this.TolerancePlus1.Name = "TolerancePlus1";
			this.TolerancePlus1.Size = new Size(36, 20);
			this.TolerancePlus1.TabIndex = 7;
			// 
			// ToleranceMinus1
			// 
			this.ToleranceMinus1.BorderStyle = BorderStyle.FixedSingle;
			this.ToleranceMinus1.HotKey = Keys.None;
			this.ToleranceMinus1.InputType = NumEdit.NumEditType.Integer;
			this.ToleranceMinus1.Location = new Point(236, 172);
			this.ToleranceMinus1.MaxLength = 3;
			this.ToleranceMinus1.Name = "ToleranceMinus1";
			this.ToleranceMinus1.Size = new Size(36, 20);
			this.ToleranceMinus1.TabIndex = 8;
			// 
			// ToleranceFrom2
			// 
			this.ToleranceFrom2.BorderStyle = BorderStyle.FixedSingle;
			this.ToleranceFrom2.HotKey = Keys.None;
			this.ToleranceFrom2.InputType = NumEdit.NumEditType.Integer;
			this.ToleranceFrom2.Location = new Point(148, 200);
			this.ToleranceFrom2.MaxLength = 4;
			this.ToleranceFrom2.Name = "ToleranceFrom2";
			this.ToleranceFrom2.Size = new Size(44, 20);
			this.ToleranceFrom2.TabIndex = 9;
			// 
			// TolerancePlus2
			// 
			this.TolerancePlus2.BorderStyle = BorderStyle.FixedSingle;
			this.TolerancePlus2.HotKey = Keys.None;
			this.TolerancePlus2.InputType = NumEdit.NumEditType.Integer;
			this.TolerancePlus2.Location = new Point(196, 200);
			this.TolerancePlus2.MaxLength = 3;
			this.TolerancePlus2.Name = "TolerancePlus2";
			this.TolerancePlus2.Size = new Size(36, 20);
			this.TolerancePlus2.TabIndex = 10;
			// 
			// ToleranceMinus2
			// 
			this.ToleranceMinus2.BorderStyle = BorderStyle.FixedSingle;
			this.ToleranceMinus2.HotKey = Keys.None;
			this.ToleranceMinus2.InputType = NumEdit.NumEditType.Integer;
			this.ToleranceMinus2.Location = new Point(236, 200);
			this.ToleranceMinus2.MaxLength = 3;
			this.ToleranceMinus2.Name = "ToleranceMinus2";
			this.ToleranceMinus2.Size = new Size(36, 20);
			this.ToleranceMinus2.TabIndex = 11;
			// 
			// ThicknessDetail
			// 
			this.Controls.Add(this.ToleranceMinus2);
			this.Controls.Add(this.TolerancePlus2);
			this.Controls.Add(this.ToleranceFrom2);
			this.Controls.Add(this.ToleranceMinus1);
			this.Controls.Add(this.TolerancePlus1);
			this.Controls.Add(this.ToleranceFrom1);
			this.Controls.Add(this.thThicknessMinus);
			this.Controls.Add(this.thThicknessPlus);
			this.Controls.Add(this.ThWidthStep);
			this.Controls.Add(this.ThWidthTo);
			this.Controls.Add(this.ThWidthFrom);
			this.Controls.Add(this.ThThickness);
			this.Controls.Add(this.laTolerance2);
			this.Controls.Add(this.laTolerance1);
			this.Controls.Add(this.laThDeviation);
			this.Controls.Add(this.laMinus);
			this.Controls.Add(this.laPlus);
			this.Controls.Add(this.laFrom);
			this.Controls.Add(this.laWidthStep);
			this.Controls.Add(this.laWidthTo);
			this.Controls.Add(this.laWidthFrom);
			this.Controls.Add(this.laThickness);
			this.Name = "ThicknessDetail";
			this.Size = new Size(280, 288);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
