/*
 * A fixed tool-window dialog, centred on its parent, with five read-only text boxes beside
 * right-aligned labels. The boxes are public fields, so the caller writes them before showing the
 * form, and Close returns Cancel, which Escape also triggers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fenrobex.ZalraNex.Gui
{
	/// <summary>
	/// Shows what QuarotixForm fills in on Ctrl+F: the form, the assembly it is declared in, the
	/// control, its type and its bindings.
	/// </summary>
	public class DebugForm : Form
	{
		public TextBox FormType;
		public TextBox declaredIn;
		public TextBox currentControl;
		public TextBox controlType;
		/// <summary>
		/// The only multiline box, with a vertical scroll bar, so it can hold one line per binding.
		/// </summary>
		public TextBox binding;
		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
		private Label label5;
		private Button closeButton;

		public DebugForm()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.label4 = new Label();
			this.label5 = new Label();
			this.FormType = new TextBox();
			this.declaredIn = new TextBox();
			this.currentControl = new TextBox();
			this.controlType = new TextBox();
			this.binding = new TextBox();
			this.closeButton = new Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new Size(88, 20);
			this.label1.Text = "Form";
			this.label1.TextAlign = ContentAlignment.MiddleRight;
			// 
			// label2
			// 
			this.label2.Location = new Point(8, 32);
			this.label2.Name = "label2";
			this.label2.Size = new Size(88, 20);
			this.label2.Text = "Declared in";
			this.label2.TextAlign = ContentAlignment.MiddleRight;
			// 
			// label3
			// 
			this.label3.Location = new Point(8, 56);
			this.label3.Name = "label3";
			this.label3.Size = new Size(88, 20);
			this.label3.Text = "Control";
			this.label3.TextAlign = ContentAlignment.MiddleRight;
			// 
			// label4
			// 
			this.label4.Location = new Point(8, 80);
			this.label4.Name = "label4";
			this.label4.Size = new Size(88, 20);
			this.label4.Text = "Control type";
			this.label4.TextAlign = ContentAlignment.MiddleRight;
			// 
			// label5
			// 
			this.label5.Location = new Point(8, 104);
			this.label5.Name = "label5";
			this.label5.Size = new Size(88, 20);
			this.label5.Text = "Bindings";
			this.label5.TextAlign = ContentAlignment.MiddleRight;
			// 
			// FormType
			// 
			this.FormType.Location = new Point(104, 8);
			this.FormType.Name = "FormType";
			this.FormType.ReadOnly = true;
			this.FormType.Size = new Size(264, 20);
			this.FormType.TabIndex = 0;
			// 
			// declaredIn
			// 
			this.declaredIn.Location = new Point(104, 32);
			this.declaredIn.Name = "declaredIn";
			this.declaredIn.ReadOnly = true;
			this.declaredIn.Size = new Size(264, 20);
			this.declaredIn.TabIndex = 1;
			// 
			// currentControl
			// 
			this.currentControl.Location = new Point(104, 56);
			this.currentControl.Name = "currentControl";
			this.currentControl.ReadOnly = true;
			this.currentControl.Size = new Size(264, 20);
			this.currentControl.TabIndex = 2;
			// 
			// controlType
			// 
			this.controlType.Location = new Point(104, 80);
			this.controlType.Name = "controlType";
			this.controlType.ReadOnly = true;
			this.controlType.Size = new Size(264, 20);
			this.controlType.TabIndex = 3;
			// 
			// binding
			// 
			this.binding.Location = new Point(104, 104);
			this.binding.Multiline = true;
			this.binding.Name = "binding";
			this.binding.ReadOnly = true;
			this.binding.ScrollBars = ScrollBars.Vertical;
			this.binding.Size = new Size(264, 80);
			this.binding.TabIndex = 4;
			// 
			// closeButton
			// 
			this.closeButton.DialogResult = DialogResult.Cancel;
			this.closeButton.Location = new Point(293, 192);
			this.closeButton.Name = "closeButton";
			this.closeButton.TabIndex = 5;
			this.closeButton.Text = "Close";
			// 
			// DebugForm
			// 
			this.AutoScaleBaseSize = new Size(5, 13);
			this.CancelButton = this.closeButton;
			this.ClientSize = new Size(376, 224);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.binding);
			this.Controls.Add(this.controlType);
			this.Controls.Add(this.currentControl);
			this.Controls.Add(this.declaredIn);
			this.Controls.Add(this.FormType);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.Name = "DebugForm";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Debug";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
