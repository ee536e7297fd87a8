/*
 * Lays out the inputs of a wood species: its id, name and Latin name, capped at the lengths of the
 * SPECIES columns. The fields are public so a hosting form binds and reads them directly.
 * HasErrors tells what is wrong with the inputs, or null when nothing is.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Fenrobex.ZalraNex.Gui;
using Fenrobex.ZalraNex.Localization;

namespace Fenrobex.Quarotix.gui.controls
{
	public sealed class SpeciesDetail : System.Windows.Forms.UserControl
	{
		public Fenrobex.ZalraNex.Gui.QuarotixTextBox sp_id;
		public Fenrobex.ZalraNex.Gui.QuarotixTextBox sp_Name;
		public Fenrobex.ZalraNex.Gui.QuarotixTextBox sp_LatinName;
		private Label laId;
		private Label laName;
		private Label laLatinName;
		private Fenrobex.ZalraNex.Localization.Translator translator1;
		private System.ComponentModel.IContainer components;

		public SpeciesDetail()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The message for the user when the species has no id, otherwise null.
		/// </summary>
		public string HasErrors()
		{
			if (sp_id.Text.Trim().Length == 0)
			{
				return new ResourceString()[105];
			}
			return null;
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
			this.laId = new Label();
			this.laName = new Label();
			this.laLatinName = new Label();
			this.sp_id = new QuarotixTextBox();
			this.sp_Name = new QuarotixTextBox();
			this.sp_LatinName = new QuarotixTextBox();
			this.translator1 = new Fenrobex.ZalraNex.Localization.Translator(this.components);
			this.SuspendLayout();
			// 
			// laId
			// 
			this.laId.Location = new Point(4, 8);
			this.laId.Name = "laId";
			this.translator1.SetResourceTextID(this.laId, "0705");
			this.translator1.SetResourceTranslation(this.laId, true);
			this.laId.Size = new Size(76, 20);
			this.laId.TabIndex = 3;
			this.laId.Text = "ID";
			this.laId.TextAlign = ContentAlignment.MiddleRight;
			// 
			// laName
			// 
			this.laName.Location = new Point(4, 36);
			this.laName.Name = "laName";
			this.translator1.SetResourceTextID(this.laName, "0704");
			this.translator1.SetResourceTranslation(this.laName, true);
			this.laName.Size = new Size(76, 20);
			this.laName.TabIndex = 4;
			this.laName.Text = "Name";
			this.laName.TextAlign = ContentAlignment.MiddleRight;
			// 
			// laLatinName
			// 
			this.laLatinName.Location = new Point(4, 64);
			this.laLatinName.Name = "laLatinName";
			this.translator1.SetResourceTextID(this.laLatinName, "0703");
			this.translator1.SetResourceTranslation(this.laLatinName, true);
			this.laLatinName.Size = new Size(76, 20);
			this.laLatinName.TabIndex = 5;
			this.laLatinName.Text = "Latin name";
			this.laLatinName.TextAlign = ContentAlignment.MiddleRight;
			// 
			// sp_id
			// 
			this.sp_id.BorderStyle = BorderStyle.FixedSingle;
			this.sp_id.HotKey = Keys.None;
			this.sp_id.Location = new Point(84, 8);
			this.sp_id.MaxLength = 10;
			this.sp_id.Name = "sp_id";
			this.sp_id.Size = new Size(72, 20);
			this.sp_id.TabIndex = 0;
			this.sp_id.Text = "";
			// 
			// sp_Name
			// 
			this.sp_Name.BorderStyle = BorderStyle.FixedSingle;
			this.sp_Name.HotKey = Keys.None;
			this.sp_Name.Location = new Point(84, 36);
			this.sp_Name.MaxLength = 40;
			this.sp_Name.Name = "sp_Name";
			this.sp_Name.Size = new Size(144, 20);
			this.sp_Name.TabIndex = 1;
			this.sp_Name.Text = "";
			// 
			// sp_LatinName
			// 
			this.sp_LatinName.BorderStyle = BorderStyle.FixedSingle;
			this.sp_LatinName.HotKey = Keys.None;
			this.sp_LatinName.Location = new Point(84, 64);
			this.sp_LatinName.MaxLength = 60;
			this.sp_LatinName.Name = "sp_LatinName";
			this.sp_LatinName.Size = new Size(144, 20);
			this.sp_LatinName.TabIndex = 2;
			this.sp_LatinName.Text = "";
			// 
			// SpeciesDetail
			// 
			this.Controls.Add(this.sp_LatinName);
			this.Controls.Add(this.sp_Name);
			this.Controls.Add(this.sp_id);
			this.Controls.Add(this.laLatinName);
			this.Controls.Add(this.laName);
			this.Controls.Add(this.laId);
			this.Name = "SpeciesDetail";
			this.Size = new Size(232, 104);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
