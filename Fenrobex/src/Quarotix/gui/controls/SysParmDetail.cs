/*
 * Lays out the inputs of a system parameter: its id, value and comment, capped at the lengths of
 * the SYSPARM columns. The fields are public so a hosting form binds and reads them directly.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Fenrobex.ZalraNex.Gui;

namespace Fenrobex.Quarotix.gui.controls
{
	/// <summary>
	/// Offers no HasErrors check, so the hosting form checks these inputs itself.
	/// </summary>
	public sealed class SysParmDetail : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Limited to 40 characters; the value and comment fields take up to 255, and the comment
		/// spans several lines.
		/// </summary>
		public Fenrobex.ZalraNex.Gui.QuarotixTextBox sys_id;
		public Fenrobex.ZalraNex.Gui.QuarotixTextBox sys_value;
		public Fenrobex.ZalraNex.Gui.QuarotixTextBox sys_comment;
		private Label laId;
		private Label laValue;
		private Label laComment;
		private Fenrobex.ZalraNex.Localization.Translator translator1;
		/// <summary>
		/// The translator is created inside this container, so disposing it releases the translator
		/// with the control.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public SysParmDetail()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose, not when a finalizer
			// calls with false.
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
			this.laValue = new Label();
			this.laComment = new Label();
			this.sys_id = new QuarotixTextBox();
			this.sys_value = new QuarotixTextBox();
			this.sys_comment = new QuarotixTextBox();
			this.translator1 = new Fenrobex.ZalraNex.Localization.Translator(this.components);
			this.SuspendLayout();
			// 
			// laId
			// 
			this.laId.Location = new Point(4, 8);
			this.laId.Name = "laId";
			this.translator1.SetResourceTextID(this.laId, "0706");
			this.translator1.SetResourceTranslation(this.laId, true);
			this.laId.Size = new Size(76, 20);
			this.laId.TabIndex = 3;
			this.laId.Text = "Parameter";
			this.laId.TextAlign = ContentAlignment.MiddleRight;
			// 
			// laValue
			// 
			this.laValue.Location = new Point(4, 36);
			this.laValue.Name = "laValue";
			this.translator1.SetResourceTextID(this.laValue, "0707");
			this.translator1.SetResourceTranslation(this.laValue, true);
			this.laValue.Size = new Size(76, 20);
			this.laValue.TabIndex = 4;
			this.laValue.Text = "Value";
			this.laValue.TextAlign = ContentAlignment.MiddleRight;
			// 
			// laComment
			// 
			this.laComment.Location = new Point(4, 64);
			this.laComment.Name = "laComment";
			this.translator1.SetResourceTextID(this.laComment, "0709");
			this.translator1.SetResourceTranslation(this.laComment, true);
			this.laComment.Size = new Size(76, 20);
			this.laComment.TabIndex = 5;
			this.laComment.Text = "Description";
			this.laComment.TextAlign = ContentAlignment.MiddleRight;
			// 
			// sys_id
			// 
			this.sys_id.BorderStyle = BorderStyle.FixedSingle;
			this.sys_id.HotKey = Keys.None;
			this.sys_id.Location = new Point(84, 8);
			this.sys_id.MaxLength = 40;
			this.sys_id.Name = "sys_id";
			this.sys_id.Size = new Size(220, 20);
			this.sys_id.TabIndex = 0;
			this.sys_id.Text = "";
			// 
			// sys_value
			// 
			this.sys_value.BorderStyle = BorderStyle.FixedSingle;
			this.sys_value.HotKey = Keys.None;
			this.sys_value.Location = new Point(84, 36);
			this.sys_value.MaxLength = 255;
			this.sys_value.Name = "sys_value";
			this.sys_value.Size = new Size(220, 20);
			this.sys_value.TabIndex = 1;
			this.sys_value.Text = "";
			// 
			// sys_comment
			// 
			this.sys_comment.BorderStyle = BorderStyle.FixedSingle;
			this.sys_comment.HotKey = Keys.None;
			this.sys_comment.Location = new Point(84, 64);
			this.sys_comment.MaxLength = 255;
			this.sys_comment.Multiline = true;
			this.sys_comment.Name = "sys_comment";
			this.sys_comment.Size = new Size(220, 56);
			this.sys_comment.TabIndex = 2;
			this.sys_comment.Text = "";
			// 
			// SysParmDetail
			// 
			this.Controls.Add(this.sys_comment);
			this.Controls.Add(this.sys_value);
			this.Controls.Add(this.sys_id);
			this.Controls.Add(this.laComment);
			this.Controls.Add(this.laValue);
			this.Controls.Add(this.laId);
			this.Name = "SysParmDetail";
			this.Size = new Size(312, 128);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
