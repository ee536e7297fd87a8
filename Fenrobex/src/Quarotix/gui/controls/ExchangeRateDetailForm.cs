/*
 * Hosts an ExchangeRateDetail editor and checks its input when OK is pressed. The caller must set
 * ExchangeDS before OK can pass the check, because the duplicate test looks the entered currency
 * and day up in its EXCHANGERATES table. A failed check shows a message, moves focus to the field
 * at fault and keeps the form open. Cancel closes the form through its DialogResult without
 * running validation.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Fenrobex.Quarotix.data;
using Fenrobex.ZalraNex.Gui;
using Fenrobex.ZalraNex.Localization;

namespace Fenrobex.Quarotix.gui.controls
{
	/// <summary>
	/// Dialog for a new exchange rate. OK is accepted only with a unit and a rate filled in and for
	/// a currency and day that ExchangeDS does not hold yet; the caller adds the row.
	/// </summary>
	public sealed class ExchangeRateDetailForm : QuarotixForm
	{
		/// <summary>
		/// Searched by currency and day, so its EXCHANGERATES table needs a primary key of those
		/// two columns in that order.
		/// </summary>
		public EXCHANGERATESDataSet ExchangeDS;
		/// <summary>
		/// Public so the caller can read the entered values once the dialog returns OK.
		/// </summary>
		public ExchangeRateDetail exchangeRateDetail1;
		private QuarotixButton okButton;
		private QuarotixButton cancelButton;
		private Translator translator1;
		private System.ComponentModel.IContainer components;

		public ExchangeRateDetailForm()
		{
			InitializeComponent();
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
			this.exchangeRateDetail1 = new Fenrobex.Quarotix.gui.controls.ExchangeRateDetail();
			this.okButton = new Fenrobex.Quarotix.gui.controls.QuarotixButton();
			this.cancelButton = new Fenrobex.Quarotix.gui.controls.QuarotixButton();
			this.translator1 = new Fenrobex.ZalraNex.Localization.Translator(this.components);
			this.SuspendLayout();
			// 
			// exchangeRateDetail1
			// 
			this.exchangeRateDetail1.Location = new System.Drawing.Point(8, 8);
			this.exchangeRateDetail1.Name = "exchangeRateDetail1";
			this.exchangeRateDetail1.Size = new System.Drawing.Size(228, 136);
			this.exchangeRateDetail1.TabIndex = 0;
			// 
			// okButton
			// 
			this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.okButton.Location = new System.Drawing.Point(40, 152);
			this.okButton.Name = "okButton";
			this.okButton.ResourceTextList = Fenrobex.Quarotix.gui.controls.QuarotixButtonLabels.Ok;
			this.okButton.TabIndex = 1;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.CausesValidation = false;
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Location = new System.Drawing.Point(144, 152);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.ResourceTextList = Fenrobex.Quarotix.gui.controls.QuarotixButtonLabels.Cancel;
			this.cancelButton.TabIndex = 2;
			// 
			// ExchangeRateDetailForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(248, 184);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.exchangeRateDetail1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "ExchangeRateDetailForm";
			this.translator1.SetResourceTextID(this, "0606");
			this.translator1.SetResourceTranslation(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Exchange rate";
			this.ResumeLayout(false);
		}
		#endregion

		private void okButton_Click(object sender, System.EventArgs e)
		{
			ResourceString rs = new ResourceString();
			// Trim makes whitespace-only text count as empty.
			if (exchangeRateDetail1.Unit.Text.Trim().Length == 0 || exchangeRateDetail1.Rate.Text.Trim().Length == 0)
			{
				MessageBox.Show(rs[111], rs[1], MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
				exchangeRateDetail1.Unit.Focus();
				return;
			}
			// Date drops the time, so 14:30 on a day becomes midnight of that day and matches a
			// row stored for that day.
			DateTime validFrom = exchangeRateDetail1.ValidFrom.Value.Date;
			// A non-null row means a rate for this currency already starts on this day.
			if (ExchangeDS.EXCHANGERATES.Rows.Find(new object[] { exchangeRateDetail1.Currency.CURRENCY, validFrom }) != null)
			{
				MessageBox.Show(string.Format(rs[103], exchangeRateDetail1.Currency.CURRENCY, validFrom.ToShortDateString()), rs[1], MessageBoxButtons.OK, MessageBoxIcon.Error);
				exchangeRateDetail1.ValidFrom.Focus();
				return;
			}
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
