/*
 * Lays out the inputs for a cutting norm: a number and description, then a length range and
 * rounding step in centimetres, and plus and minus size deviations in millimetres. The input
 * fields are public so a hosting form reads and writes them directly. The control holds no logic
 * beyond layout and label resource IDs.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Fenrobex.ZalraNex.Gui;
using Fenrobex.ZalraNex.Localization;
using Fenrobex.Quarotix.core;

namespace Fenrobex.Quarotix.gui.controls
{
	public sealed class NormativeDetail : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Capped at 20 characters, the description at 40.
		/// </summary>
		public Fenrobex.ZalraNex.Gui.QuarotixTextBox norm_Number;
		public Fenrobex.ZalraNex.Gui.QuarotixTextBox norm_Desc;
		private Label laNormNum;
		private Label laDesc;
		private Label laLength;
		/// <summary>
		/// Integer-only NumEdit fields: lengths and rounding take up to four digits, deviations up
		/// to three.
		/// </summary>
		public Fenrobex.ZalraNex.Gui.NumEdit norm_Length;
		public Fenrobex.ZalraNex.Gui.NumEdit norm_Round;
		private Label laRound;
		private Label label2;
		private Label label3;
		public Fenrobex.ZalraNex.Gui.NumEdit norm_Length_plus;
		public Fenrobex.ZalraNex.Gui.NumEdit norm_Length_minus;
		private Label label1;
		private Label label4;
		private Label label5;
		private Label label6;
		private Label laDeviation;
		private GroupBox grpLength;
		private GroupBox groupBox1;
		public Fenrobex.ZalraNex.Gui.NumEdit norm_Length_To;
		private Label label7;
		private Label laLengthTo;
		/// <summary>
		/// Gives the labels and the length group resource text IDs; the English texts set in layout
		/// are the defaults.
		/// </summary>
		private Fenrobex.ZalraNex.Localization.Translator translator1;
		private System.ComponentModel.IContainer components;

		public NormativeDetail()
		{
			InitializeComponent();
			
			if (SystemParams.DesignMode)
			{
			}			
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
			this.laDesc = new Label();
			this.laNormNum = new Label();
			this.norm_Desc = new QuarotixTextBox();
			this.norm_Number = new QuarotixTextBox();
			this.grpLength = new GroupBox();
			this.norm_Length = new NumEdit();
			this.norm_Length_plus = new NumEdit();
			this.label6 = new Label();
			this.laLength = new Label();
			this.label1 = new Label();
			this.label4 = new Label();
			this.label5 = new Label();
			this.laDeviation = new Label();
			this.label3 = new Label();
			this.label2 = new Label();
			this.laRound = new Label();
			this.norm_Length_minus = new NumEdit();
			this.norm_Round = new NumEdit();
			this.norm_Length_To = new NumEdit();
			this.label7 = new Label();
			this.laLengthTo = new Label();
			this.groupBox1 = new GroupBox();
			this.translator1 = new Fenrobex.ZalraNex.Localization.Translator(this.components);
			this.grpLength.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// laDesc
			// 
			this.laDesc.Location = new Point(8, 52);
			this.laDesc.Name = "laDesc";
			this.translator1.SetResourceTextID(this.laDesc, "0709");
			this.translator1.SetResourceTranslation(this.laDesc, true);
			this.laDesc.Size = new Size(84, 20);
			this.laDesc.TabIndex = 3;
			this.laDesc.Text = "Description";
			this.laDesc.TextAlign = ContentAlignment.MiddleRight;
			// 
			// laNormNum
			// 
			this.laNormNum.Location = new Point(8, 20);
			this.laNormNum.Name = "laNormNum";
			this.translator1.SetResourceTextID(this.laNormNum, "0708");
			this.translator1.SetResourceTranslation(this.laNormNum, true);
			this.laNormNum.Size = new Size(84, 20);
			this.laNormNum.TabIndex = 2;
			this.laNormNum.Text = "Norm number";
			this.laNormNum.TextAlign = ContentAlignment.MiddleRight;
			// 
			// norm_Desc
			// 
			this.norm_Desc.BorderStyle = BorderStyle.FixedSingle;
			this.norm_Desc.HotKey = Keys.None;
			this.norm_Desc.Location = new Point(96, 52);
			this.norm_Desc.MaxLength = 40;
			this.norm_Desc.Name = "norm_Desc";
			this.norm_Desc.Size = new Size(200, 20);
			this.norm_Desc.TabIndex = 1;
			this.norm_Desc.Text = "";
			// 
			// norm_Number
			// 
			this.norm_Number.BorderStyle = BorderStyle.FixedSingle;
			this.norm_Number.HotKey = Keys.None;
			this.norm_Number.Location = new Point(96, 20);
			this.norm_Number.MaxLength = 20;
			this.norm_Number.Name = "norm_Number";			
			this.norm_Number.Size = new Size(136, 20);
			this.norm_Number.TabIndex = 0;
			this.norm_Number.Text = "";
			// 
			// grpLength
			// 
			this.grpLength.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
				| AnchorStyles.Left)
				| AnchorStyles.Right)));
			this.grpLength.Controls.Add(this.norm_Length);
			this.grpLength.Controls.Add(this.norm_Length_plus);
			this.grpLength.Controls.Add(this.label6);
			this.grpLength.Controls.Add(this.laLength);
			this.grpLength.Controls.Add(this.label1);
			this.grpLength.Controls.Add(this.label4);
			this.grpLength.Controls.Add(this.label5);
			this.grpLength.Controls.Add(this.laDeviation);
			this.grpLength.Controls.Add(this.label3);
			this.grpLength.Controls.Add(this.label2);
			this.grpLength.Controls.Add(this.laRound);
			this.grpLength.Controls.Add(this.norm_Length_minus);
			this.grpLength.Controls.Add(this.norm_Round);
			this.grpLength.Controls.Add(this.norm_Length_To);
			this.grpLength.Controls.Add(this.label7);
			this.grpLength.Controls.Add(this.laLengthTo);
			this.grpLength.FlatStyle = FlatStyle.System;
			this.grpLength.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Regular, GraphicsUnit.Point, 
				((Byte)(238)));
			this.grpLength.Location = new Point(8, 80);
			this.grpLength.Name = "grpLength";
			this.translator1.SetResourceTextID(this.grpLength, "0726");
			this.translator1.SetResourceTranslation(this.grpLength, true);
			this.grpLength.Size = new Size(300, 164);
			this.grpLength.TabIndex = 1;
			this.grpLength.TabStop = false;
			this.grpLength.Text = "Length";
			// 
			// norm_Length
			// 
			this.norm_Length.BorderStyle = BorderStyle.FixedSingle;
			this.norm_Length.HotKey = Keys.None;
			this.norm_Length.InputType = NumEdit.NumEditType.Integer;
			this.norm_Length.Location = new Point(200, 20);
			this.norm_Length.MaxLength = 4;
			this.norm_Length.Name = "norm_Length";
			this.norm_Length.Size = new Size(52, 20);
			this.norm_Length.TabIndex = 0;
			this.norm_Length.Text = "";
			// 
			// norm_Length_plus
			// 
			this.norm_Length_plus.BorderStyle = BorderStyle.FixedSingle;
			this.norm_Length_plus.HotKey = Keys.None;
			this.norm_Length_plus.InputType = NumEdit.NumEditType.Integer;
			this.norm_Length_plus.Location = new Point(200, 104);
			this.norm_Length_plus.MaxLength = 3;
			this.norm_Length_plus.Name = "norm_Length_plus";
			this.norm_Length_plus.Size = new Size(32, 20);
			this.norm_Length_plus.TabIndex = 2;
			this.norm_Length_plus.Text = "";
			// 
			// label6
			// 
			this.label6.Location = new Point(188, 104);
			this.label6.Name = "label6";
			this.label6.Size = new Size(8, 20);
			this.label6.TabIndex = 9;
			this.label6.Text = "+";
			this.label6.TextAlign = ContentAlignment.MiddleRight;
			// 
			// laLength
			// 
			this.laLength.Location = new Point(12, 20);
			this.laLength.Name = "laLength";
			this.translator1.SetResourceTextID(this.laLength, "0723");
			this.translator1.SetResourceTranslation(this.laLength, true);
			this.laLength.Size = new Size(184, 20);
			this.laLength.TabIndex = 4;
			this.laLength.Text = "Timber length from";
			this.laLength.TextAlign = ContentAlignment.MiddleRight;
			// 
			// label1
			// 
			this.label1.Location = new Point(236, 128);
			this.label1.Name = "label1";
			this.label1.Size = new Size(32, 20);
			this.label1.TabIndex = 9;
			this.label1.Text = "mm";
			this.label1.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// label4
			// 
			this.label4.Location = new Point(188, 128);
			this.label4.Name = "label4";
			this.label4.Size = new Size(8, 20);
			this.label4.TabIndex = 9;
			this.label4.Text = "-";
			this.label4.TextAlign = ContentAlignment.MiddleRight;
			// 
			// label5
			// 
			this.label5.Location = new Point(236, 104);
			this.label5.Name = "label5";
			this.label5.Size = new Size(24, 20);
			this.label5.TabIndex = 9;
			this.label5.Text = "mm";
			this.label5.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// laDeviation
			// 
			this.laDeviation.Location = new Point(8, 116);
			this.laDeviation.Name = "laDeviation";
			this.translator1.SetResourceTextID(this.laDeviation, "0725");
			this.translator1.SetResourceTranslation(this.laDeviation, true);
			this.laDeviation.Size = new Size(172, 23);
			this.laDeviation.TabIndex = 10;
			this.laDeviation.Text = "size deviation";
			this.laDeviation.TextAlign = ContentAlignment.MiddleRight;
			// 
			// label3
			// 
			this.label3.Location = new Point(256, 68);
			this.label3.Name = "label3";
			this.label3.Size = new Size(32, 20);
			this.label3.TabIndex = 9;
			this.label3.Text = "cm";
			this.label3.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Location = new Point(256, 20);
			this.label2.Name = "label2";
			this.label2.Size = new Size(32, 20);
			this.label2.TabIndex = 8;
			this.label2.Text = "cm";
			this.label2.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// laRound
			// 
			this.laRound.Location = new Point(12, 68);
			this.laRound.Name = "laRound";
			this.translator1.SetResourceTextID(this.laRound, "0724");
			this.translator1.SetResourceTranslation(this.laRound, true);
			this.laRound.Size = new Size(184, 20);
			this.laRound.TabIndex = 7;
			this.laRound.Text = "Round length down to nearest";
			this.laRound.TextAlign = ContentAlignment.MiddleRight;
			// 
			// norm_Length_minus
			// 
			this.norm_Length_minus.BorderStyle = BorderStyle.FixedSingle;
			this.norm_Length_minus.HotKey = Keys.None;
			this.norm_Length_minus.InputType = NumEdit.NumEditType.Integer;
			this.norm_Length_minus.Location = new Point(200, 128);
			this.norm_Length_minus.MaxLength = 3;
			this.norm_Length_minus.Name = "norm_Length_minus";
			this.norm_Length_minus.Size = new Size(32, 20);
			this.norm_Length_minus.TabIndex = 3;
			this.norm_Length_minus.Text = "";
			// 
			// norm_Round
			// 
			this.norm_Round.BorderStyle = BorderStyle.FixedSingle;
			this.norm_Round.HotKey = Keys.None;
			this.norm_Round.InputType = NumEdit.NumEditType.Integer;
			this.norm_Round.Location = new Point(200, 68);
			this.norm_Round.MaxLength = 4;
			this.norm_Round.Name = "norm_Round";
			this.norm_Round.Size = new Size(52, 20);
			this.norm_Round.TabIndex = 1;
			this.norm_Round.Text = "";
			// 
			// norm_Length_To
			// 
			this.norm_Length_To.BorderStyle = BorderStyle.FixedSingle;
			this.norm_Length_To.HotKey = Keys.None;
			this.norm_Length_To.InputType = NumEdit.NumEditType.Integer;
			this.norm_Length_To.Location = new Point(200, 44);
			this.norm_Length_To.MaxLength = 4;
			this.norm_Length_To.Name = "norm_Length_To";
			this.norm_Length_To.Size = new Size(52, 20);
			this.norm_Length_To.TabIndex = 0;
			this.norm_Length_To.Text = "";
			// 
			// label7
			// 
			this.label7.Location = new Point(256, 44);
			this.label7.Name = "label7";
			this.label7.Size = new Size(32, 20);
			this.label7.TabIndex = 8;
			this.label7.Text = "cm";
			this.label7.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// laLengthTo
			// 
			this.laLengthTo.Location = new Point(12, 44);
			this.laLengthTo.Name = "laLengthTo";
			this.translator1.SetResourceTextID(this.laLengthTo, "0735");
			this.translator1.SetResourceTranslation(this.laLengthTo, true);
			this.laLengthTo.Size = new Size(184, 20);
			this.laLengthTo.TabIndex = 4;
			this.laLengthTo.Text = "Timber length to";
			this.laLengthTo.TextAlign = ContentAlignment.MiddleRight;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.laDesc);
			this.groupBox1.Controls.Add(this.laNormNum);
			this.groupBox1.Controls.Add(this.norm_Desc);
			this.groupBox1.Controls.Add(this.norm_Number);
			this.groupBox1.Dock = DockStyle.Fill;
			this.groupBox1.FlatStyle = FlatStyle.System;
			this.groupBox1.Location = new Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(312, 248);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// NormativeDetail
			// 
			this.Controls.Add(this.grpLength);
			this.Controls.Add(this.groupBox1);
			this.Name = "NormativeDetail";
			this.Size = new Size(312, 248);
			this.grpLength.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
