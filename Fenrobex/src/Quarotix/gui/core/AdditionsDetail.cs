/*
 * Lays out the inputs of a shrinkage allowance: the board size in whole millimetres and its
 * allowance in millimetres with decimals. The fields are public so a hosting form binds and reads
 * them directly.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Fenrobex.ZalraNex.Gui;

namespace Fenrobex.Quarotix.gui.core
{
	/// <summary>
	/// The control has no logic of its own. The host reads and writes the two NumEdit fields, whose
	/// Text starts empty.
	/// </summary>
	public sealed class AdditionsDetail : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Integer input limited to 4 characters, so sizes run up to 9999 mm.
		/// </summary>
		public Fenrobex.ZalraNex.Gui.NumEdit add_Size;
		/// <summary>
		/// Decimal input limited to 6 characters, for example "12.345".
		/// </summary>
		public Fenrobex.ZalraNex.Gui.NumEdit add_Adition;
		private Label laSize;
		private Label laAdition;
		private Label label1;
		private Label label2;
		private Fenrobex.ZalraNex.Localization.Translator translator1;
		private System.ComponentModel.IContainer components;

		public AdditionsDetail()
		{
			InitializeComponent();
		}

		/// <summary>
		/// components is the container passed to translator1's constructor in InitializeComponent.
		/// </summary>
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
			this.laSize = new Label();
			this.laAdition = new Label();
			this.label1 = new Label();
			this.label2 = new Label();
			this.add_Size = new NumEdit();
			this.add_Adition = new NumEdit();
			this.translator1 = new Fenrobex.ZalraNex.Localization.Translator(this.components);
			this.SuspendLayout();
			// 
			// laSize
			// 
			this.laSize.Location = new Point(4, 12);
			this.laSize.Name = "laSize";
			this.translator1.SetResourceTextID(this.laSize, "0710");
			this.translator1.SetResourceTranslation(this.laSize, true);
			this.laSize.Size = new Size(100, 20);
			this.laSize.TabIndex = 2;
			this.laSize.Text = "Size";
			this.laSize.TextAlign = ContentAlignment.MiddleRight;
			// 
			// laAdition
			// 
			this.laAdition.Location = new Point(4, 44);
			this.laAdition.Name = "laAdition";
			this.translator1.SetResourceTextID(this.laAdition, "0711");
			this.translator1.SetResourceTranslation(this.laAdition, true);
			this.laAdition.Size = new Size(100, 20);
			this.laAdition.TabIndex = 3;
			this.laAdition.Text = "Addition";
			this.laAdition.TextAlign = ContentAlignment.MiddleRight;
			// 
			// label1
			// 
			this.label1.Location = new Point(172, 12);
			this.label1.Name = "label1";
			this.label1.Size = new Size(32, 20);
			this.label1.TabIndex = 4;
			this.label1.Text = "mm";
			this.label1.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Location = new Point(172, 44);
			this.label2.Name = "label2";
			this.label2.Size = new Size(32, 20);
			this.label2.TabIndex = 5;
			this.label2.Text = "mm";
			this.label2.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// add_Size
			// 
			this.add_Size.BorderStyle = BorderStyle.FixedSingle;
			this.add_Size.HotKey = Keys.None;
			this.add_Size.InputType = NumEdit.NumEditType.Integer;
			this.add_Size.Location = new Point(108, 12);
			this.add_Size.MaxLength = 4;
			this.add_Size.Name = "add_Size";
			this.add_Size.Size = new Size(60, 20);
			this.add_Size.TabIndex = 0;
			this.add_Size.Text = "";
			// 
			// add_Adition
			// 
			this.add_Adition.BorderStyle = BorderStyle.FixedSingle;
			this.add_Adition.HotKey = Keys.None;
			this.add_Adition.InputType = NumEdit.NumEditType.Decimal;
			this.add_Adition.Location = new Point(108, 44);
			this.add_Adition.MaxLength = 6;
			this.add_Adition.Name = "add_Adition";
			this.add_Adition.Size = new Size(60, 20);
			this.add_Adition.TabIndex = 1;
			this.add_Adition.Text = "";
			// 
			// AdditionsDetail
			// 
			this.Controls.Add(this.add_Adition);
			this.Controls.Add(this.add_Size);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.laAdition);
			this.Controls.Add(this.laSize);
			this.Name = "AdditionsDetail";
			this.Size = new Size(224, 76);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
