/*
 * Lays out the inputs of an exchange rate: the currency, the day it is valid from, and how many
 * units of it the rate is for. The fields are public so a hosting form binds and reads them
 * directly.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Fenrobex.ZalraNex.Gui;

namespace Fenrobex.Quarotix.gui.controls
{
	/// <summary>
	/// Building this control builds a CurrencyComboBox, which reads the CURRENCY table in its own
	/// constructor unless SystemParams.DesignMode is set.
	/// </summary>
	public sealed class ExchangeRateDetail : System.Windows.Forms.UserControl
	{
		public CurrencyComboBox Currency;
		public DateTimePicker ValidFrom;
		/// <summary>
		/// InitializeComponent limits Unit to integers of at most four characters and Rate to
		/// decimals of at most twelve; the matching EXCHANGERATES columns are short and double.
		/// </summary>
		public Fenrobex.ZalraNex.Gui.NumEdit Unit;
		public Fenrobex.ZalraNex.Gui.NumEdit Rate;
		private Label laCurrency;
		private Label laValidFrom;
		private Label laUnit;
		private Label laRate;
		private Fenrobex.ZalraNex.Localization.Translator translator1;
		/// <summary>
		/// Owns the currency box and the translator, which register with it when created, and is
		/// disposed together with this control.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public ExchangeRateDetail()
		{
			// This must run first, because it creates ValidFrom, which the next line sets.
			InitializeComponent();
			// A new rate is valid from today, from midnight on as the DATE column keeps it.
			ValidFrom.Value = DateTime.Today;
		}

		protected override void Dispose( bool disposing )
		{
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
			this.laCurrency = new Label();
			this.laValidFrom = new Label();
			this.laUnit = new Label();
			this.laRate = new Label();
			this.Currency = new CurrencyComboBox(this.components);
			this.ValidFrom = new DateTimePicker();
			this.Unit = new NumEdit();
			this.Rate = new NumEdit();
			this.translator1 = new Fenrobex.ZalraNex.Localization.Translator(this.components);
			this.SuspendLayout();
			// 
			// laCurrency
			// 
			this.laCurrency.Location = new Point(4, 8);
			this.laCurrency.Name = "laCurrency";
			this.translator1.SetResourceTextID(this.laCurrency, "0760");
			this.translator1.SetResourceTranslation(this.laCurrency, true);
			this.laCurrency.Size = new Size(80, 20);
			this.laCurrency.TabIndex = 4;
			this.laCurrency.Text = "Currency";
			this.laCurrency.TextAlign = ContentAlignment.MiddleRight;
			// 
			// laValidFrom
			// 
			this.laValidFrom.Location = new Point(4, 40);
			this.laValidFrom.Name = "laValidFrom";
			this.translator1.SetResourceTextID(this.laValidFrom, "0761");
			this.translator1.SetResourceTranslation(this.laValidFrom, true);
			this.laValidFrom.Size = new Size(80, 20);
			this.laValidFrom.TabIndex = 5;
			this.laValidFrom.Text = "Valid from";
			this.laValidFrom.TextAlign = ContentAlignment.MiddleRight;
			// 
			// laUnit
			// 
			this.laUnit.Location = new Point(4, 72);
			this.laUnit.Name = "laUnit";
			this.translator1.SetResourceTextID(this.laUnit, "0762");
			this.translator1.SetResourceTranslation(this.laUnit, true);
			this.laUnit.Size = new Size(80, 20);
			this.laUnit.TabIndex = 6;
			this.laUnit.Text = "Unit";
			this.laUnit.TextAlign = ContentAlignment.MiddleRight;
			// 
			// laRate
			// 
			this.laRate.Location = new Point(4, 104);
			this.laRate.Name = "laRate";
			this.translator1.SetResourceTextID(this.laRate, "0763");
			this.translator1.SetResourceTranslation(this.laRate, true);
			this.laRate.Size = new Size(80, 20);
			this.laRate.TabIndex = 7;
			this.laRate.Text = "Rate";
			this.laRate.TextAlign = ContentAlignment.MiddleRight;
			// 
			// Currency
			// 
			this.Currency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Currency.Location = new Point(88, 8);
			this.Currency.Name = "Currency";
			this.Currency.Size = new Size(80, 21);
			this.Currency.TabIndex = 0;
			// 
			// ValidFrom
			// 
			this.ValidFrom.Format = DateTimePickerFormat.Short;
			this.ValidFrom.Location = new Point(88, 40);
			this.ValidFrom.Name = "ValidFrom";
			this.ValidFrom.Size = new Size(112, 20);
			this.ValidFrom.TabIndex = 1;
			// 
			// Unit
			// 
			this.Unit.BorderStyle = BorderStyle.FixedSingle;
			this.Unit.HotKey = Keys.None;
			this.Unit.InputType = NumEdit.NumEditType.Integer;
			this.Unit.Location = new Point(88, 72);
			this.Unit.MaxLength = 4;
			this.Unit.Name = "Unit";
			this.Unit.Size = new Size(52, 20);
			this.Unit.TabIndex = 2;
			this.Unit.Text = "";
			// 
			// Rate
			// 
			this.Rate.BorderStyle = BorderStyle.FixedSingle;
			this.Rate.HotKey = Keys.None;
			this.Rate.InputType = NumEdit.NumEditType.Decimal;
			this.Rate.Location = new Point(88, 104);
			this.Rate.MaxLength = 12;
			this.Rate.Name = "Rate";
			this.Rate.Size = new Size(96, 20);
			this.Rate.TabIndex = 3;
			this.Rate.Text = "";
			// 
			// ExchangeRateDetail
			// 
			this.Controls.Add(this.Rate);
			this.Controls.Add(this.Unit);
			this.Controls.Add(this.ValidFrom);
			this.Controls.Add(this.Currency);
			this.Controls.Add(this.laRate);
			this.Controls.Add(this.laUnit);
			this.Controls.Add(this.laValidFrom);
			this.Controls.Add(this.laCurrency);
			this.Name = "ExchangeRateDetail";
			this.Size = new Size(228, 152);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
