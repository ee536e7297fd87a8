/*
 * Shows a borderless, 70% opaque startup window that displays one line of progress text under the
 * program name and version. A single shared instance is created and shown lazily by the static
 * SetLogText, which the static constructor first calls with "starting", and hideForm closes and
 * disposes it. EnableLicence changes the window into a licence notice that the OK button closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Fenrobex.Quarotix.core
{
  public sealed class splashForm : System.Windows.Forms.Form
  {
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox logBox;
    private System.Windows.Forms.PictureBox pictureBox1;

    /// <summary>
    /// Shared instance that every static member works on; it stays null until the first SetLogText
    /// call.
    /// </summary>
    private static splashForm sf;
    private System.Windows.Forms.Button okButton;
    private System.Windows.Forms.TextBox licenceBox;
    private Fenrobex.ZalraNex.Localization.Translator translator1;

    private System.ComponentModel.IContainer components;

    public splashForm()
    {
      InitializeComponent();
      this.label1.Text = PrgInfo.ProgramName + " v" + PrgInfo.CutLogVersion;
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

    private void InitializeComponent() 
    {
      this.components = new System.ComponentModel.Container();
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(splashForm));
      this.label1 = new System.Windows.Forms.Label();
      this.logBox = new System.Windows.Forms.TextBox();
      this.pictureBox1 = new System.Windows.Forms.PictureBox();
      this.okButton = new System.Windows.Forms.Button();
      this.licenceBox = new System.Windows.Forms.TextBox();
      this.translator1 = new Fenrobex.ZalraNex.Localization.Translator(this.components);
      this.SuspendLayout();
      // 
      // label1
      // 
      this.label1.Dock = System.Windows.Forms.DockStyle.Top;
      this.label1.Font = new System.Drawing.Font("Comic Sans MS", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.label1.Location = new System.Drawing.Point(0, 0);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(300, 32);
      this.label1.TabIndex = 0;
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // logBox
      // 
      this.logBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.logBox.Location = new System.Drawing.Point(8, 296);
      this.logBox.Name = "logBox";
      this.logBox.ReadOnly = true;
      this.logBox.Size = new System.Drawing.Size(280, 20);
      this.logBox.TabIndex = 1;
      this.logBox.Text = "";
      this.logBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // pictureBox1
      // 
      this.pictureBox1.Cursor = System.Windows.Forms.Cursors.AppStarting;
      this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
      this.pictureBox1.Location = new System.Drawing.Point(0, 32);
      this.pictureBox1.Name = "pictureBox1";
      this.pictureBox1.Size = new System.Drawing.Size(304, 312);
      this.pictureBox1.TabIndex = 2;
      this.pictureBox1.TabStop = false;
      // 
      // okButton
      // 
      this.okButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.okButton.Location = new System.Drawing.Point(64, 268);
      this.okButton.Name = "okButton";
      this.okButton.Size = new System.Drawing.Size(168, 23);
      this.okButton.TabIndex = 3;
      this.okButton.Text = "OK";
      this.okButton.Visible = false;
      this.okButton.Click += new System.EventHandler(this.okButton_Click);
      // 
      // licenceBox
      // 
      this.licenceBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
      this.licenceBox.Location = new System.Drawing.Point(24, 68);
      this.licenceBox.Multiline = true;
      this.licenceBox.Name = "licenceBox";
      this.licenceBox.ReadOnly = true;
      this.translator1.SetResourceTextID(this.licenceBox, "0009");
      this.translator1.SetResourceTranslation(this.licenceBox, true);
      this.licenceBox.Size = new System.Drawing.Size(256, 176);
      this.licenceBox.TabIndex = 4;
      this.licenceBox.Text = "textBox1";
      this.licenceBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.licenceBox.Visible = false;
      // 
      // splashForm
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(300, 332);
      this.Controls.Add(this.licenceBox);
      this.Controls.Add(this.okButton);
      this.Controls.Add(this.logBox);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.pictureBox1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "splashForm";
      this.Opacity = 0.7;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "splash";
      this.TransparencyKey = System.Drawing.Color.White;
      this.ResumeLayout(false);

    }

    /// <summary>
    /// Runs once, before the first use of the class, so any static call brings the window up
    /// already showing "starting".
    /// </summary>
    static splashForm()
    {
      SetLogText("starting");
    }
	
    public static void SetLogText(string logText)
    {
      if (sf == null)
      {
        sf = new splashForm();
        // Refresh repaints at once, so new text shows even while startup work keeps the UI thread
        // busy.
        sf.Show();
      }
      sf.logBox.Text = logText;
      sf.Refresh();
    }

    public static void hideForm()
    {
      sf.Close();
      sf.Dispose();
    }

    private void okButton_Click(object sender, System.EventArgs e)
    {
      this.Close();
    }

    /// <summary>
    /// Swaps the progress line for the licence text and OK button.
    /// </summary>
    public void EnableLicence()
    {
      this.okButton.Visible = true;
      this.licenceBox.Visible = true;
      this.licenceBox.Focus();
      this.logBox.Visible = false;
      this.Opacity = 100;
    }
  }  
}
