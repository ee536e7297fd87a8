/*
 * Shows a fixed dialog for four preferences: interface language, default currency, preferred
 * timber thickness in millimetres, and whether to check for updates. The constructor reads them
 * from the SystemParameters instance in sp and from SystemParams, writing defaults back for
 * missing thickness and update values. Save writes all four back through the same two stores. OK
 * runs Save and then closes, while Cancel closes without writing anything.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Fenrobex.Quarotix.gui;
using Fenrobex.ZalraNex.Gui;
using Fenrobex.ZalraNex.Localization;
using Fenrobex.Quarotix.gui.core;
using Fenrobex.Quarotix.core;
using Fenrobex.CutLog.Properties;
using Fenrobex.Quarotix.gui.controls;


namespace Fenrobex.Quarotix.gui.core
{
	/// <summary>
	/// Summary description for Preferences.
	/// </summary>
	public sealed class LangForm : QuarotixForm, IDisposable
	{
		private Fenrobex.Quarotix.gui.controls.QuarotixButton OkButton;
		private Fenrobex.Quarotix.gui.controls.QuarotixButton SaveButton;
		private System.Windows.Forms.ComboBox Language;
		private System.Windows.Forms.Label label1;
		private Fenrobex.Quarotix.gui.controls.QuarotixButton CancelButton1;
		private Fenrobex.ZalraNex.Localization.Translator translator1;
		private Fenrobex.Quarotix.gui.controls.CurrencyComboBox currencyComboBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.MaskedTextBox preferedThickness;
		private System.Windows.Forms.CheckBox checkForUpdates;

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Shared by the constructor and SaveButton_Click, so both read and write the same settings
		/// object.
		/// </summary>
		private Fenrobex.Quarotix.data.SystemParameters sp = new Fenrobex.Quarotix.data.SystemParameters();

		/// <summary>
		/// Constructor
		/// </summary>
		public LangForm()
		{
			InitializeComponent();
			string checkUpdatesKey = ResourceDBSettings.CheckForUpdates;
			string preferedTimberThicknessKey = ResourceDBSettings.PreferedTimberThickness;
			// FindString does a case-insensitive prefix match and returns -1 when nothing matches,
			// which leaves the list with no selection.
			Language.SelectedIndex = Language.FindString(sp[ResourceDBSettings.UILanguage]);
			currencyComboBox.SelectedIndex = currencyComboBox.FindString(SystemParams.DefaulCurrency);

			// prefered thickness setting
			string value = sp[preferedTimberThicknessKey];
			// A missing thickness is stored as "0" first, so the box shows what sp now holds.
			if (value == null)
				sp[preferedTimberThicknessKey] = "0";
			value = sp[preferedTimberThicknessKey];
			this.preferedThickness.Text = value;

			// check for updates setting
			value = sp[checkUpdatesKey];
			if (value == null)
			{
				sp[checkUpdatesKey] = "yes";
				value = "yes";
			}
			// Equals is case-sensitive, so any stored value other than exactly "yes" (for example
			// "Yes") leaves the box unchecked.
			checkForUpdates.Checked = value.Equals("yes");
		}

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
			this.components = new System.ComponentModel.Container();
			this.OkButton = new Fenrobex.Quarotix.gui.controls.QuarotixButton();
			this.CancelButton1 = new Fenrobex.Quarotix.gui.controls.QuarotixButton();
			this.SaveButton = new Fenrobex.Quarotix.gui.controls.QuarotixButton();
			this.Language = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.translator1 = new Fenrobex.ZalraNex.Localization.Translator(this.components);
			this.label2 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.checkForUpdates = new System.Windows.Forms.CheckBox();
			this.currencyComboBox = new Fenrobex.Quarotix.gui.controls.CurrencyComboBox(this.components);
			this.label3 = new System.Windows.Forms.Label();
			this.preferedThickness = new System.Windows.Forms.MaskedTextBox();
			this.SuspendLayout();
			// 
			// OkButton
			// 
			this.OkButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OkButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.OkButton.Location = new System.Drawing.Point(114, 122);
			this.OkButton.Name = "OkButton";
			this.OkButton.ResourceTextList = Fenrobex.Quarotix.gui.controls.QuarotixButtonLabels.Ok;
			this.OkButton.Size = new System.Drawing.Size(75, 23);
			this.OkButton.TabIndex = 3;
			this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
			// 
			// CancelButton1
			// 
			this.CancelButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelButton1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.CancelButton1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.CancelButton1.Location = new System.Drawing.Point(273, 122);
			this.CancelButton1.Name = "CancelButton1";
			this.CancelButton1.ResourceTextList = Fenrobex.Quarotix.gui.controls.QuarotixButtonLabels.Cancel;
			this.CancelButton1.Size = new System.Drawing.Size(75, 23);
			this.CancelButton1.TabIndex = 5;
			this.CancelButton1.Click += new System.EventHandler(this.CancelButton_Click);
			// 
			// SaveButton
			// 
			this.SaveButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.SaveButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.SaveButton.Location = new System.Drawing.Point(195, 122);
			this.SaveButton.Name = "SaveButton";
			this.SaveButton.ResourceTextList = Fenrobex.Quarotix.gui.controls.QuarotixButtonLabels.Save;
			this.SaveButton.Size = new System.Drawing.Size(72, 24);
			this.SaveButton.TabIndex = 4;
			this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
			// 
			// Language
			// 
			this.Language.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Language.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Language.ItemHeight = 13;
			this.Language.Items.AddRange(new object[] {
														  "en-GB",
														  "sk-SK"});
			this.Language.Location = new System.Drawing.Point(146, 12);
			this.Language.Name = "Language";
			this.Language.Size = new System.Drawing.Size(159, 21);
			this.Language.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label1.Location = new System.Drawing.Point(12, 13);
			this.label1.Name = "label1";
			this.translator1.SetResourceTextID(this.label1, "0605");
			this.translator1.SetResourceTranslation(this.label1, true);
			this.label1.Size = new System.Drawing.Size(128, 16);
			this.label1.TabIndex = 5;
			this.label1.Text = "User interface language";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 66);
			this.label2.Name = "label2";
			this.translator1.SetResourceTextID(this.label2, "0766");
			this.translator1.SetResourceTranslation(this.label2, true);
			this.label2.Size = new System.Drawing.Size(128, 20);
			this.label2.TabIndex = 6;
			this.label2.Text = "label2";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label4
			// 
			this.label4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label4.Location = new System.Drawing.Point(11, 44);
			this.label4.Name = "label4";
			this.translator1.SetResourceTextID(this.label4, "0768");
			this.translator1.SetResourceTranslation(this.label4, true);
			this.label4.Size = new System.Drawing.Size(128, 16);
			this.label4.TabIndex = 5;
			this.label4.Text = "Curency";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// checkForUpdates
			// 
			this.checkForUpdates.AutoSize = true;
			this.checkForUpdates.Location = new System.Drawing.Point(146, 92);
			this.checkForUpdates.Name = "checkForUpdates";
			this.translator1.SetResourceTextID(this.checkForUpdates, "0785");
			this.translator1.SetResourceTranslation(this.checkForUpdates, true);
			this.checkForUpdates.Size = new System.Drawing.Size(113, 17);
			this.checkForUpdates.TabIndex = 8;
			this.checkForUpdates.Text = "Check for updates";
			this.checkForUpdates.UseVisualStyleBackColor = true;
			this.checkForUpdates.CheckedChanged += new System.EventHandler(this.checkForUpdates_CheckedChanged);
			// 
			// currencyComboBox
			// 
			this.currencyComboBox.CURRENCY = null;
			this.currencyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.currencyComboBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.currencyComboBox.Location = new System.Drawing.Point(145, 39);
			this.currencyComboBox.Name = "currencyComboBox";
			this.currencyComboBox.Size = new System.Drawing.Size(159, 21);
			this.currencyComboBox.TabIndex = 1;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(214, 66);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(24, 20);
			this.label3.TabIndex = 7;
			this.label3.Text = "mm";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// preferedThickness
			// 
			this.preferedThickness.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.preferedThickness.Location = new System.Drawing.Point(146, 66);
			this.preferedThickness.Mask = "00000";
			this.preferedThickness.Name = "preferedThickness";
			this.preferedThickness.PromptChar = ' ';
			this.preferedThickness.Size = new System.Drawing.Size(62, 20);
			this.preferedThickness.TabIndex = 2;
			this.preferedThickness.ValidatingType = typeof(int);
			// 
			// LangForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(360, 157);
			this.Controls.Add(this.checkForUpdates);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.currencyComboBox);
			this.Controls.Add(this.preferedThickness);
			this.Controls.Add(this.Language);
			this.Controls.Add(this.SaveButton);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.CancelButton1);
			this.Controls.Add(this.OkButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "LangForm";
			this.translator1.SetResourceTextID(this, "0604");
			this.translator1.SetResourceTranslation(this, true);
			this.Text = "Config";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void CancelButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void SaveButton_Click(object sender, EventArgs e)
		{
			SystemParams.DefaulCurrency = currencyComboBox.CURRENCY;
			// Language.Text is the selected item string, for example "sk-SK".
			SystemParams.UILanguage = Language.Text;
			sp[ResourceDBSettings.CheckForUpdates] = checkForUpdates.Checked ? "yes" : "no";
			try
			{
				// Parsing and reformatting normalises the masked text, so "00120" is stored as
				// "120". Empty text throws FormatException and falls back to "0". Five digits
				// cannot exceed Int32.
				sp[ResourceDBSettings.PreferedTimberThickness] = Int32.Parse(preferedThickness.Text).ToString();
			}
			catch (FormatException)
			{
				sp[ResourceDBSettings.PreferedTimberThickness] = "0";
			}
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			// OK reuses the Save handler, so both paths store identical values.
			this.SaveButton_Click(sender, e); 
			this.Close();
		}

		public void Dispose()
		{
			this.Dispose(true);		
			GC.SuppressFinalize(this);
		}

		private void checkForUpdates_CheckedChanged(object sender, EventArgs e)
		{
			
		}
 	
	}//class
}//end of namespace
