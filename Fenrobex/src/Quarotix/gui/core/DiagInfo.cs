using System;
using System.Threading;

using Fenrobex.Quarotix.core;
using Fenrobex.ZalraNex.Gui;

namespace Fenrobex.Quarotix.gui.core
{
	/// <summary>
	/// Debugging aid: shows the program version and the runtime it runs on.
	/// </summary>
	public sealed class DiagInfo : QuarotixForm
	{
		private System.Windows.Forms.TextBox infoBox;
		private System.ComponentModel.IContainer components = null;

		public DiagInfo()
		{
			InitializeComponent();

			infoBox.Text = PrgInfo.ProgramName + " " + PrgInfo.CutLogVersion + "." + new BuildInfo().BuildNumber + "\r\n"
				+ "CLR " + Environment.Version + "\r\n"
				+ Environment.OSVersion + "\r\n"
				+ Thread.CurrentThread.CurrentCulture.Name + " / " + Thread.CurrentThread.CurrentUICulture.Name;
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
			this.infoBox = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// infoBox
			// 
			this.infoBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.infoBox.Multiline = true;
			this.infoBox.Name = "infoBox";
			this.infoBox.ReadOnly = true;
			this.infoBox.TabIndex = 0;
			// 
			// DiagInfo
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(320, 96);
			this.Controls.Add(this.infoBox);
			this.Name = "DiagInfo";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "DiagInfo";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
