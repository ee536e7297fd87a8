/*
 * Edits three calculation parameters kept in SystemParameters. The constructor copies the stored
 * texts into the fields, OK parses each one, writes it back and closes, and Cancel closes without
 * writing. Because of the parsing, what reaches storage is always a number text or "0".
 */
using System;
using System.Windows.Forms;

using Fenrobex.CutLog.Properties;
using Fenrobex.Quarotix.data;
using Fenrobex.ZalraNex.Gui;

namespace Fenrobex.Quarotix.gui.core
{
	/// <summary>
	/// Edits the system parameters of the price calculation in the pattern cut: labour costs,
	/// burden rate and profit.
	/// </summary>
	public sealed class CalculationSettingsForm : QuarotixForm
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private Fenrobex.ZalraNex.Gui.NumEdit labourCosts;
		private Fenrobex.ZalraNex.Gui.NumEdit burdenRate;
		private Fenrobex.ZalraNex.Gui.NumEdit profit;
		private Fenrobex.Quarotix.gui.controls.QuarotixButton OkButton;
		private Fenrobex.Quarotix.gui.controls.QuarotixButton CancelButton1;
		private Fenrobex.ZalraNex.Localization.Translator translator1;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// One instance serves both the initial read in the constructor and the writes in save,
		/// keyed by ResourceDBSettings names.
		/// </summary>
		private SystemParameters sp = new SystemParameters();

		public CalculationSettingsForm()
		{
			InitializeComponent();

			labourCosts.Text = sp[ResourceDBSettings.LabourCosts];
			burdenRate.Text = sp[ResourceDBSettings.BurdenRate];
			profit.Text = sp[ResourceDBSettings.Profit];
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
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
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.labourCosts = new Fenrobex.ZalraNex.Gui.NumEdit();
			this.burdenRate = new Fenrobex.ZalraNex.Gui.NumEdit();
			this.profit = new Fenrobex.ZalraNex.Gui.NumEdit();
			this.OkButton = new Fenrobex.Quarotix.gui.controls.QuarotixButton();
			this.CancelButton1 = new Fenrobex.Quarotix.gui.controls.QuarotixButton();
			this.translator1 = new Fenrobex.ZalraNex.Localization.Translator(this.components);
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 12);
			this.label1.Name = "label1";
			this.translator1.SetResourceTextID(this.label1, "0770");
			this.translator1.SetResourceTranslation(this.label1, true);
			this.label1.Size = new System.Drawing.Size(184, 20);
			this.label1.TabIndex = 3;
			this.label1.Text = "Labour costs";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 37);
			this.label2.Name = "label2";
			this.translator1.SetResourceTextID(this.label2, "0769");
			this.translator1.SetResourceTranslation(this.label2, true);
			this.label2.Size = new System.Drawing.Size(184, 20);
			this.label2.TabIndex = 4;
			this.label2.Text = "Burden rate";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(12, 62);
			this.label3.Name = "label3";
			this.translator1.SetResourceTextID(this.label3, "0771");
			this.translator1.SetResourceTranslation(this.label3, true);
			this.label3.Size = new System.Drawing.Size(184, 20);
			this.label3.TabIndex = 5;
			this.label3.Text = "Profit";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labourCosts
			// 
			this.labourCosts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labourCosts.HotKey = System.Windows.Forms.Keys.None;
			this.labourCosts.InputType = Fenrobex.ZalraNex.Gui.NumEdit.NumEditType.Decimal;
			this.labourCosts.Location = new System.Drawing.Point(204, 12);
			this.labourCosts.Name = "labourCosts";
			this.labourCosts.Size = new System.Drawing.Size(56, 20);
			this.labourCosts.TabIndex = 0;
			// 
			// burdenRate
			// 
			this.burdenRate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.burdenRate.HotKey = System.Windows.Forms.Keys.None;
			this.burdenRate.InputType = Fenrobex.ZalraNex.Gui.NumEdit.NumEditType.Decimal;
			this.burdenRate.Location = new System.Drawing.Point(204, 37);
			this.burdenRate.Name = "burdenRate";
			this.burdenRate.Size = new System.Drawing.Size(56, 20);
			this.burdenRate.TabIndex = 1;
			// 
			// profit
			// 
			this.profit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.profit.HotKey = System.Windows.Forms.Keys.None;
			this.profit.InputType = Fenrobex.ZalraNex.Gui.NumEdit.NumEditType.Integer;
			this.profit.Location = new System.Drawing.Point(204, 62);
			this.profit.Name = "profit";
			this.profit.Size = new System.Drawing.Size(56, 20);
			this.profit.TabIndex = 2;
			// 
			// OkButton
			// 
			this.OkButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OkButton.Location = new System.Drawing.Point(104, 96);
			this.OkButton.Name = "OkButton";
			this.OkButton.ResourceTextList = Fenrobex.Quarotix.gui.controls.QuarotixButtonLabels.Ok;
			this.OkButton.Size = new System.Drawing.Size(75, 23);
			this.OkButton.TabIndex = 6;
			this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
			// 
			// CancelButton1
			// 
			this.CancelButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelButton1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.CancelButton1.Location = new System.Drawing.Point(185, 96);
			this.CancelButton1.Name = "CancelButton1";
			this.CancelButton1.ResourceTextList = Fenrobex.Quarotix.gui.controls.QuarotixButtonLabels.Cancel;
			this.CancelButton1.Size = new System.Drawing.Size(75, 23);
			this.CancelButton1.TabIndex = 7;
			// 
			// CalculationSettingsForm
			// 
			this.AcceptButton = this.OkButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.CancelButton1;
			this.ClientSize = new System.Drawing.Size(272, 131);
			this.Controls.Add(this.CancelButton1);
			this.Controls.Add(this.OkButton);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.profit);
			this.Controls.Add(this.burdenRate);
			this.Controls.Add(this.labourCosts);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CalculationSettingsForm";
			this.translator1.SetResourceTextID(this, "0917");
			this.translator1.SetResourceTranslation(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Calculations";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void OkButton_Click(object sender, EventArgs e)
		{
			save(ResourceDBSettings.LabourCosts, labourCosts.Text, false);
			save(ResourceDBSettings.BurdenRate, burdenRate.Text, false);
			// Profit is clamped to 0-100, so "150" is stored as "100" and "-5" as "0".
			save(ResourceDBSettings.Profit, profit.Text, true);
			this.Close();
		}

		/// <summary>
		/// Saves a value the way the pattern cut parses it, the profit as int within its 0-100 % and
		/// the costs as double; text that is no number is saved as 0.
		/// </summary>
		private void save(string key, string text, bool integer)
		{
			try
			{
				// Both parses use the current culture, so "12,5" only parses where the comma is
				// the decimal separator. Re-formatting normalises the text, for example "012.50"
				// is stored as "12.5".
				sp[key] = integer ? Math.Min(100, Math.Max(0, int.Parse(text))).ToString() : double.Parse(text).ToString();
			}
			catch
			{
				// Any failure, including empty text or an int out of range, stores "0" instead of
				// keeping the previous value.
				sp[key] = "0";
			}
		}
	}
}
