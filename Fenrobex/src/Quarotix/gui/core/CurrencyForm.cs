/*
 * Hosts a docked currency grid and one Quit button; the form adds no data logic of its own. The
 * grid is created with the form's components container and is initialised between BeginInit and
 * EndInit. Quit is the cancel button, so Esc closes the form with DialogResult.Cancel.
 */
using System;

using Fenrobex.ZalraNex.Gui;

namespace Fenrobex.Quarotix.gui.core
{
	/// <summary>
	/// Lists the currencies; the grid loads them itself.
	/// </summary>
	public sealed class CurrencyForm : QuarotixForm
	{
		private Fenrobex.Quarotix.gui.controls.CurrencyGrid currencyGrid1;
		private Fenrobex.Quarotix.gui.controls.QuarotixButton quitButton;
		private Fenrobex.ZalraNex.Localization.Translator translator1;
		private System.ComponentModel.IContainer components;

		public CurrencyForm()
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
			this.currencyGrid1 = new Fenrobex.Quarotix.gui.controls.CurrencyGrid(this.components);
			this.quitButton = new Fenrobex.Quarotix.gui.controls.QuarotixButton();
			this.translator1 = new Fenrobex.ZalraNex.Localization.Translator(this.components);
			((System.ComponentModel.ISupportInitialize)(this.currencyGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// currencyGrid1
			// 
			this.currencyGrid1.AllowNavigation = false;
			this.currencyGrid1.BackgroundColor = System.Drawing.SystemColors.Window;
			this.currencyGrid1.CaptionVisible = false;
			this.currencyGrid1.DataMember = "";
			this.currencyGrid1.Dock = System.Windows.Forms.DockStyle.Top;
			this.currencyGrid1.HeaderFont = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.currencyGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.currencyGrid1.Location = new System.Drawing.Point(0, 0);
			this.currencyGrid1.Name = "currencyGrid1";
			this.currencyGrid1.RowHeadersVisible = false;
			this.currencyGrid1.RowHeaderWidth = 15;
			this.currencyGrid1.Size = new System.Drawing.Size(400, 152);
			this.currencyGrid1.TabIndex = 0;
			// 
			// quitButton
			// 
			this.quitButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.quitButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.quitButton.Location = new System.Drawing.Point(316, 160);
			this.quitButton.Name = "quitButton";
			this.quitButton.ResourceTextList = Fenrobex.Quarotix.gui.controls.QuarotixButtonLabels.Quit;
			this.quitButton.TabIndex = 1;
			// 
			// CurrencyForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.quitButton;
			this.ClientSize = new System.Drawing.Size(400, 193);
			this.Controls.Add(this.quitButton);
			this.Controls.Add(this.currencyGrid1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "CurrencyForm";
			this.translator1.SetResourceTextID(this, "0915");
			this.translator1.SetResourceTranslation(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Currencies";
			((System.ComponentModel.ISupportInitialize)(this.currencyGrid1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
