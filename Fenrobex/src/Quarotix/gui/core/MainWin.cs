/*
 * Main window of the application. The constructor fills menu and toolbar captions from numbered
 * resource strings, reads the license key file to decide which menu items appear, applies keyboard
 * shortcuts stored in system parameters, and may start a background version check. Almost every
 * menu and toolbar handler opens a child form modally through runFunction, which hides this window
 * while that form is open. checkUpdate serves both the silent startup check and the Help menu's
 * explicit check; the showStatus flag decides whether "up to date" and failure messages appear.
 * The bottom group box shows the licensee and the expiry date, with a day count that turns red
 * inside 30 days.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Net;
using Fenrobex.Quarotix.core;
using Fenrobex.Quarotix.data;
using Fenrobex.ZalraNex.Localization;
using Fenrobex.Quarotix.gui.controls;
using Fenrobex.Quarotix.cut;
using Fenrobex.ZalraNex.Gui;

namespace Fenrobex.Quarotix.gui.core
{
	/// <summary>
	/// Main UI form. 
	/// </summary>
	public sealed class MainWin : QuarotixForm
	{
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Holds the last URL passed to Process.Start by the order-online handler or by the update
		/// prompt.
		/// </summary>
		private string orderUrl;
		private System.Windows.Forms.ToolStripButton toolStripButton1;
		private System.Windows.Forms.ToolStripButton toolStripButton2;
		private System.Windows.Forms.ToolStripButton toolStripButton3;
		private System.Windows.Forms.ToolStripButton toolStripButton4;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton tsbWoodSpecies;
		private System.Windows.Forms.ToolStripButton tsbOptimize;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton tsbAdditions;
		private System.Windows.Forms.ToolStripButton tsbNormatives;
		private System.Windows.Forms.ToolStripMenuItem msBaseData;
		private System.Windows.Forms.ToolStripMenuItem msWoodSpecies;
		private System.Windows.Forms.ToolStripMenuItem msAdditions;
		private System.Windows.Forms.ToolStripMenuItem msNormatives;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem msSettings;
		private System.Windows.Forms.ToolStripMenuItem msSysParm;
		private System.Windows.Forms.ToolStripMenuItem msAppSet;
		private System.Windows.Forms.ToolStripMenuItem msFinance;
		private System.Windows.Forms.ToolStripMenuItem msCurrencies;
		private System.Windows.Forms.ToolStripMenuItem msCalculations;
		private System.Windows.Forms.ToolStripMenuItem msSystem;
		private System.Windows.Forms.ToolStripMenuItem msBackup;
		private System.Windows.Forms.ToolStripMenuItem msRestore;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem msExit;
		private System.Windows.Forms.ToolStripMenuItem msOptimalization;
		private System.Windows.Forms.ToolStripMenuItem msPatternCut;
		
		private System.Windows.Forms.ToolStripMenuItem msHelp;
		private System.Windows.Forms.ToolStripMenuItem msHelpDet;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem msImportLic;
		private System.Windows.Forms.ToolStripMenuItem msOrder;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem msUpdate;
		private System.Windows.Forms.ToolStripMenuItem msRegister;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem msAbout;
		private System.Windows.Forms.MenuStrip mainMenu;
		private System.Windows.Forms.GroupBox groupBox1;
		
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label laExpire;
		private System.Windows.Forms.Label laLicTo;
		private Fenrobex.ZalraNex.Localization.Translator translator1;
		
		/// <summary>
		/// Background thread created by checkForUpdates only when the check-for-updates parameter
		/// reads exactly "yes"; otherwise it stays null.
		/// </summary>
		private Thread thUpdate;
		
        public MainWin()
        {
            // Must run first: every caption assigned below targets a control created here, so a
            // control accessed before this call would still be null.
            InitializeComponent();

            this.Text = PrgInfo.ProgramName + " " + PrgInfo.CutLogVersion;
            
            // The indexer returns text for a numeric id, and one id can feed several controls; for
            // example, 910 labels both the pattern cut menu item and the optimize toolbar button.
            ResourceString res = new ResourceString();

            this.msBaseData.Text = res[900];
            this.msWoodSpecies.Text = res[901];
            this.msSettings.Text = res[902];
            
            this.msSysParm.Text = res[903];
            this.msAppSet.Text = res[916];
            
            this.msHelp.Text = res[905];
            this.msAbout.Text  = res[906];
            this.msNormatives.Text = res[907];
            
            this.msAdditions.Text = res[908];
            this.msOptimalization.Text = res[909];
            this.msPatternCut.Text = res[910];

            this.msImportLic.Text = res[913];
            this.msOrder.Text = res[914];
            this.msCurrencies.Text = res[915];
            this.msCalculations.Text = res[917];
            this.msFinance.Text = res[918];

            this.msUpdate.Text = res[919];
            this.msRegister.Text = res[920];
            this.msSystem.Text = res[921];
            this.msBackup.Text = res[922];
            this.msRestore.Text = res[923];
            this.msExit.Text = res[924];


            this.tsbOptimize.Text = res[910];

            tsbWoodSpecies.Text = res[901];
            tsbAdditions.Text = res[908];
            tsbNormatives.Text = res[907];
            


            splashForm.hideForm();
            SystemParameters sp = new SystemParameters();
            // The key file read here supplies the license type, customer name and expiry date used
            // below; disContr reads it again on its own.
            CutLogXmlFile key = new CutLogXmlFile();

            // The license type is compared as the string names of four LicenseType members. Any of
            // them hides the order and import entries and their separator and shows the System
            // submenu (backup and restore); any other value hides System.
            if (key.licenceType == LicenseType.full.ToString() || 
                key.licenceType == LicenseType.fullTL.ToString() ||
                key.licenceType == LicenseType.relDate.ToString() ||
                key.licenceType == LicenseType.versionLic.ToString())
            {
                            
                
                msOrder.Visible = false;
                msImportLic.Visible = false;
                toolStripSeparator2.Visible = false;
                
                msSystem.Visible = true;	
            }
            else
            {
                msSystem.Visible = false;	
            }
            // initMenuShortcuts runs before disContr, so the system parameters item still gets its
            // shortcut even when disContr then hides and disables it. initSettings stores the
            // "yes" default before checkForUpdates reads the same parameter.
            initMenuShortcuts(sp);
            
            disContr();
            initSettings();
            checkForUpdates();


            laLicTo.Text = key.customerName;
            laExpire.Text = key.expires;
            
            try
            {
                // An expiry text that DateTime.Parse cannot read throws, and the empty catch
                // leaves the raw text with no day count and the default color. Math.Round rounds
                // halves to even: 10.5 days left shows "(10d)" in red, and an expiry three days
                // past shows "(-3d)", also red because any value below 30 counts.
                TimeSpan ts = DateTime.Parse(key.expires) - DateTime.Now;
                laExpire.Text = laExpire.Text + "  (" + Math.Round(ts.TotalDays, 0).ToString() +"d)";
                
                if (ts.TotalDays < 30)
                {
                    laExpire.ForeColor = Color.Red;
                }

            }
            catch{};

        }

        /// <summary>
        /// For each of the three shortcut parameters, a non-empty value is parsed by KeysConverter
        /// into a Keys value; an empty value leaves the item with no shortcut. If the lookup or the
        /// conversion throws, the parameter is overwritten with a default such as "Ctrl+D", a
        /// comment is stored, and that default is applied.
        /// </summary>
        private void initMenuShortcuts(Fenrobex.Quarotix.data.SystemParameters sp)
        {
            KeysConverter conv = new KeysConverter();
            
            try
            {
                if (sp["_SH_SPECIES"] != "")
                {
                    msWoodSpecies.ShortcutKeys = (Keys)conv.ConvertFromString(sp["_SH_SPECIES"]);
                }
            }
            catch(Exception)
            {
                // Writing the default back means the next start finds a value that converts, so
                // this branch is not taken again for that parameter.
                sp["_SH_SPECIES"] = "Ctrl+D";
                sp.SetComment("_SH_SPECIES", "Shortcut - species");
                msWoodSpecies.ShortcutKeys = (Keys)conv.ConvertFromString(sp["_SH_SPECIES"]);
            }

            try
            {
                if (sp["_SH_SYSPARM"] != "")
                {
                    msSysParm.ShortcutKeys = (Keys)conv.ConvertFromString(sp["_SH_SYSPARM"]);
                }
            }
            catch(Exception)
            {
                sp["_SH_SYSPARM"] = "Ctrl+S";
                sp.SetComment("_SH_SYSPARM", "Shortcut - System parameters");
                msSysParm.ShortcutKeys = (Keys)conv.ConvertFromString(sp["_SH_SYSPARM"]);
            }

            try
            {
                if (sp["_SH_SETLANG"] != "")
                {
                    msAppSet.ShortcutKeys = (Keys)conv.ConvertFromString(sp["_SH_SETLANG"]);
                }
            }
            catch(Exception)
            {
                sp["_SH_SETLANG"] = "Ctrl+L";
                sp.SetComment("_SH_SETLANG", "Shortcut - set language");
                msAppSet.ShortcutKeys = (Keys)conv.ConvertFromString(sp["_SH_SETLANG"]);
            }

        }

        
        /// <summary>
        /// A null value means the parameter is absent; it is stored as "yes" and treated as
        /// enabled. The test is ordinal and case sensitive, so "Yes" or "no" both skip the check.
        /// </summary>
        private void checkForUpdates()
        {
            SystemParameters sp = new SystemParameters();
            string par = Fenrobex.CutLog.Properties.ResourceDBSettings.CheckForUpdates;
            string val = sp[par];
            if (val == null)
            {
                sp[par] = "yes";
                val = "yes";
            }

            if (val.Equals("yes"))
            {
                thUpdate = new Thread(new ThreadStart(doUpdateCheck));
                // Copies the UI culture so resource texts fetched on the new thread come out in
                // the form's language.
                thUpdate.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
                // A background thread does not keep the process alive, so closing the application
                // does not wait for a slow network request.
                thUpdate.IsBackground = true;
                thUpdate.Start();
            }
        
        }

        private void doUpdateCheck()
        { 
            // Passes false so an "up to date" result or a failure stays silent; only a newer
            // version leads to a prompt.
            checkUpdate(false);
        }

        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // With disposing true, the designer container and the components it tracks are
            // released; with false, only the base class cleanup runs.
            if( disposing )
            {
                if(components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWin));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbWoodSpecies = new System.Windows.Forms.ToolStripButton();
            this.tsbAdditions = new System.Windows.Forms.ToolStripButton();
            this.tsbNormatives = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbOptimize = new System.Windows.Forms.ToolStripButton();
            this.msBaseData = new System.Windows.Forms.ToolStripMenuItem();
            this.msWoodSpecies = new System.Windows.Forms.ToolStripMenuItem();
            this.msAdditions = new System.Windows.Forms.ToolStripMenuItem();
            this.msNormatives = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.msSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.msSysParm = new System.Windows.Forms.ToolStripMenuItem();
            this.msAppSet = new System.Windows.Forms.ToolStripMenuItem();
            this.msFinance = new System.Windows.Forms.ToolStripMenuItem();
            this.msCurrencies = new System.Windows.Forms.ToolStripMenuItem();
            this.msCalculations = new System.Windows.Forms.ToolStripMenuItem();
            this.msSystem = new System.Windows.Forms.ToolStripMenuItem();
            this.msBackup = new System.Windows.Forms.ToolStripMenuItem();
            this.msRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.msExit = new System.Windows.Forms.ToolStripMenuItem();
            this.msOptimalization = new System.Windows.Forms.ToolStripMenuItem();
            this.msPatternCut = new System.Windows.Forms.ToolStripMenuItem();
            this.msHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.msHelpDet = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.msImportLic = new System.Windows.Forms.ToolStripMenuItem();
            this.msOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.msUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.msRegister = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.msAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.laExpire = new System.Windows.Forms.Label();
            this.laLicTo = new System.Windows.Forms.Label();
            this.translator1 = new Fenrobex.ZalraNex.Localization.Translator(this.components);
            this.toolStrip1.SuspendLayout();
            this.mainMenu.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            this.imageList1.Images.SetKeyName(4, "");
            this.imageList1.Images.SetKeyName(5, "");
            this.imageList1.Images.SetKeyName(6, "");
            this.imageList1.Images.SetKeyName(7, "");
            this.imageList1.Images.SetKeyName(8, "");
            this.imageList1.Images.SetKeyName(9, "");
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "CutLog.xml";
            this.openFileDialog1.Filter = "Key files|*.xml|All files|*.*";
            this.openFileDialog1.Title = "Import Key File";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "toolStripButton1";
            this.toolStripButton1.Click += new System.EventHandler(this.menu_WoodSpecies);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton2.Text = "toolStripButton2";
            this.toolStripButton2.Click += new System.EventHandler(this.menu_WoodSpecies);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton3.Text = "toolStripButton3";
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton4.Text = "toolStripButton4";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Left;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbWoodSpecies,
            this.tsbAdditions,
            this.tsbNormatives,
            this.toolStripSeparator1,
            this.tsbOptimize});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(94, 106);
            this.toolStrip1.TabIndex = 0;
            // 
            // tsbWoodSpecies
            // 
            this.tsbWoodSpecies.Image = global::Fenrobex.CutLog.Properties.Resources.Tree;
            this.tsbWoodSpecies.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsbWoodSpecies.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbWoodSpecies.Name = "tsbWoodSpecies";
            this.tsbWoodSpecies.Size = new System.Drawing.Size(91, 20);
            this.tsbWoodSpecies.Text = "Wood species";
            this.tsbWoodSpecies.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tsbWoodSpecies.Click += new System.EventHandler(this.menu_WoodSpecies);
            // 
            // tsbAdditions
            // 
            this.tsbAdditions.Image = global::Fenrobex.CutLog.Properties.Resources.Zosychanie;
            this.tsbAdditions.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsbAdditions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAdditions.Name = "tsbAdditions";
            this.tsbAdditions.Size = new System.Drawing.Size(91, 20);
            this.tsbAdditions.Text = "allowances";
            this.tsbAdditions.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tsbAdditions.Click += new System.EventHandler(this.menu_Additions);
            // 
            // tsbNormatives
            // 
            this.tsbNormatives.Image = global::Fenrobex.CutLog.Properties.Resources.Norma;
            this.tsbNormatives.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsbNormatives.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNormatives.Name = "tsbNormatives";
            this.tsbNormatives.Size = new System.Drawing.Size(91, 20);
            this.tsbNormatives.Text = "normatives";
            this.tsbNormatives.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsbNormatives.Click += new System.EventHandler(this.menu_Normatives);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(91, 6);
            // 
            // tsbOptimize
            // 
            this.tsbOptimize.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsbOptimize.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOptimize.Name = "tsbOptimize";
            this.tsbOptimize.Size = new System.Drawing.Size(91, 17);
            this.tsbOptimize.Text = "Optimize";
            this.tsbOptimize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsbOptimize.Click += new System.EventHandler(this.menu_PatternCutOptimize);
            // 
            // msBaseData
            // 
            this.msBaseData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.msWoodSpecies,
            this.msAdditions,
            this.msNormatives,
            this.toolStripMenuItem2,
            this.msSettings,
            this.msFinance,
            this.msSystem,
            this.toolStripSeparator4,
            this.msExit});
            this.msBaseData.Name = "msBaseData";
            this.msBaseData.Size = new System.Drawing.Size(68, 20);
            this.msBaseData.Text = "Base Data";
            // 
            // msWoodSpecies
            // 
            this.msWoodSpecies.Image = global::Fenrobex.CutLog.Properties.Resources.Tree;
            this.msWoodSpecies.Name = "msWoodSpecies";
            this.msWoodSpecies.Size = new System.Drawing.Size(152, 22);
            this.msWoodSpecies.Text = "Wood species";
            this.msWoodSpecies.Click += new System.EventHandler(this.menu_WoodSpecies);
            // 
            // msAdditions
            // 
            this.msAdditions.Image = global::Fenrobex.CutLog.Properties.Resources.Zosychanie;
            this.msAdditions.Name = "msAdditions";
            this.msAdditions.Size = new System.Drawing.Size(152, 22);
            this.msAdditions.Text = "Additions";
            this.msAdditions.Click += new System.EventHandler(this.menu_Additions);
            // 
            // msNormatives
            // 
            this.msNormatives.Image = global::Fenrobex.CutLog.Properties.Resources.Norma;
            this.msNormatives.Name = "msNormatives";
            this.msNormatives.Size = new System.Drawing.Size(152, 22);
            this.msNormatives.Text = "Normatives";
            this.msNormatives.Click += new System.EventHandler(this.menu_Normatives);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(149, 6);
            // 
            // msSettings
            // 
            this.msSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.msSysParm,
            this.msAppSet});
            this.msSettings.Image = global::Fenrobex.CutLog.Properties.Resources.config;
            this.msSettings.Name = "msSettings";
            this.msSettings.Size = new System.Drawing.Size(152, 22);
            this.msSettings.Text = "Settings";
            // 
            // msSysParm
            // 
            this.msSysParm.Name = "msSysParm";
            this.msSysParm.Size = new System.Drawing.Size(178, 22);
            this.msSysParm.Text = "System parameters";
            this.msSysParm.Click += new System.EventHandler(this.menu_SystemParameters);
            // 
            // msAppSet
            // 
            this.msAppSet.Name = "msAppSet";
            this.msAppSet.Size = new System.Drawing.Size(178, 22);
            this.msAppSet.Text = "Application";
            this.msAppSet.Click += new System.EventHandler(this.menu_ApplicationParams);
            // 
            // msFinance
            // 
            this.msFinance.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.msCurrencies,
            this.msCalculations});
            this.msFinance.Name = "msFinance";
            this.msFinance.Size = new System.Drawing.Size(152, 22);
            this.msFinance.Text = "Finance";
            // 
            // msCurrencies
            // 
            this.msCurrencies.Name = "msCurrencies";
            this.msCurrencies.Size = new System.Drawing.Size(142, 22);
            this.msCurrencies.Text = "Currencies";
            this.msCurrencies.Visible = false;
            this.msCurrencies.Click += new System.EventHandler(this.menu_Currencies);
            // 
            // msCalculations
            // 
            this.msCalculations.Name = "msCalculations";
            this.msCalculations.Size = new System.Drawing.Size(142, 22);
            this.msCalculations.Text = "Calculations";
            this.msCalculations.Click += new System.EventHandler(this.menu_Calculations);
            // 
            // msSystem
            // 
            this.msSystem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.msBackup,
            this.msRestore});
            this.msSystem.Name = "msSystem";
            this.msSystem.Size = new System.Drawing.Size(152, 22);
            this.msSystem.Text = "System";
            // 
            // msBackup
            // 
            this.msBackup.Name = "msBackup";
            this.msBackup.Size = new System.Drawing.Size(152, 22);
            this.msBackup.Text = "Backup";
            this.msBackup.Click += new System.EventHandler(this.menu_Backup);
            // 
            // msRestore
            // 
            this.msRestore.Name = "msRestore";
            this.msRestore.Size = new System.Drawing.Size(152, 22);
            this.msRestore.Text = "Restore";
            this.msRestore.Click += new System.EventHandler(this.menu_Restore);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(149, 6);
            // 
            // msExit
            // 
            this.msExit.Name = "msExit";
            this.msExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
            this.msExit.Size = new System.Drawing.Size(152, 22);
            this.msExit.Text = "Exit";
            this.msExit.Click += new System.EventHandler(this.msExit_Click);
            // 
            // msOptimalization
            // 
            this.msOptimalization.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.msPatternCut});
            this.msOptimalization.Name = "msOptimalization";
            this.msOptimalization.Size = new System.Drawing.Size(96, 20);
            this.msOptimalization.Text = "Cut optimization";
            // 
            // msPatternCut
            // 
            this.msPatternCut.Name = "msPatternCut";
            this.msPatternCut.Size = new System.Drawing.Size(139, 22);
            this.msPatternCut.Text = "Pattern cut";
            this.msPatternCut.Click += new System.EventHandler(this.menu_PatternCutOptimize);
            // 
            // msHelp
            // 
            this.msHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.msHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.msHelpDet,
            this.toolStripSeparator2,
            this.msImportLic,
            this.msOrder,
            this.toolStripSeparator3,
            this.msUpdate,
            this.msRegister,
            this.toolStripSeparator5,
            this.msAbout});
            this.msHelp.Name = "msHelp";
            this.msHelp.Size = new System.Drawing.Size(40, 20);
            this.msHelp.Text = "Help";
            // 
            // msHelpDet
            // 
            this.msHelpDet.Image = global::Fenrobex.CutLog.Properties.Resources.Help;
            this.msHelpDet.Name = "msHelpDet";
            this.msHelpDet.Size = new System.Drawing.Size(172, 22);
            this.msHelpDet.Text = "Help";
            this.msHelpDet.Click += new System.EventHandler(this.menu_Help);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(169, 6);
            // 
            // msImportLic
            // 
            this.msImportLic.Image = global::Fenrobex.CutLog.Properties.Resources.Encrypted;
            this.msImportLic.Name = "msImportLic";
            this.msImportLic.Size = new System.Drawing.Size(172, 22);
            this.msImportLic.Text = "Import license key";
            this.msImportLic.Click += new System.EventHandler(this.menu_ImportLic);
            // 
            // msOrder
            // 
            this.msOrder.Name = "msOrder";
            this.msOrder.Size = new System.Drawing.Size(172, 22);
            this.msOrder.Text = "Order online";
            this.msOrder.Click += new System.EventHandler(this.menu_OrderOnline);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(169, 6);
            // 
            // msUpdate
            // 
            this.msUpdate.Image = global::Fenrobex.CutLog.Properties.Resources.Internet;
            this.msUpdate.Name = "msUpdate";
            this.msUpdate.Size = new System.Drawing.Size(172, 22);
            this.msUpdate.Text = "Check for update";
            this.msUpdate.Click += new System.EventHandler(this.menu_UpdateCheck);
            // 
            // msRegister
            // 
            this.msRegister.Name = "msRegister";
            this.msRegister.Size = new System.Drawing.Size(172, 22);
            this.msRegister.Text = "Register";
            this.msRegister.Click += new System.EventHandler(this.menu_Register);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(169, 6);
            // 
            // msAbout
            // 
            this.msAbout.Image = global::Fenrobex.CutLog.Properties.Resources.info;
            this.msAbout.Name = "msAbout";
            this.msAbout.Size = new System.Drawing.Size(172, 22);
            this.msAbout.Text = "About...";
            this.msAbout.Click += new System.EventHandler(this.menu_About);
            // 
            // mainMenu
            // 
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.msBaseData,
            this.msOptimalization,
            this.msHelp});
            this.mainMenu.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.mainMenu.Location = new System.Drawing.Point(0, 0);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Size = new System.Drawing.Size(469, 24);
            this.mainMenu.TabIndex = 1;
            this.mainMenu.Text = "menuStrip1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.laExpire);
            this.groupBox1.Controls.Add(this.laLicTo);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Location = new System.Drawing.Point(94, 47);
            this.groupBox1.Name = "groupBox1";
            this.translator1.SetResourceTextID(this.groupBox1, "0757");
            this.translator1.SetResourceTranslation(this.groupBox1, true);
            this.groupBox1.Size = new System.Drawing.Size(375, 83);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Licensed to";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(6, 16);
            this.label2.Name = "label2";
            this.translator1.SetResourceTextID(this.label2, "0704");
            this.translator1.SetResourceTranslation(this.label2, true);
            this.label2.Size = new System.Drawing.Size(100, 20);
            this.label2.TabIndex = 8;
            this.label2.Text = "label2";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new System.Drawing.Point(6, 54);
            this.label3.Name = "label3";
            this.translator1.SetResourceTextID(this.label3, "0756");
            this.translator1.SetResourceTranslation(this.label3, true);
            this.label3.Size = new System.Drawing.Size(100, 20);
            this.label3.TabIndex = 7;
            this.label3.Text = "label3";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // laExpire
            // 
            this.laExpire.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.laExpire.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.laExpire.Location = new System.Drawing.Point(223, 54);
            this.laExpire.Name = "laExpire";
            this.laExpire.Size = new System.Drawing.Size(136, 20);
            this.laExpire.TabIndex = 6;
            this.laExpire.Text = "label2";
            this.laExpire.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // laLicTo
            // 
            this.laLicTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.laLicTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.laLicTo.ForeColor = System.Drawing.Color.Green;
            this.laLicTo.Location = new System.Drawing.Point(127, 20);
            this.laLicTo.Name = "laLicTo";
            this.laLicTo.Size = new System.Drawing.Size(232, 16);
            this.laLicTo.TabIndex = 3;
            this.laLicTo.Text = "label2";
            this.laLicTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // MainWin
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(469, 130);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.mainMenu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mainMenu;
            this.MaximizeBox = false;
            this.Name = "MainWin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CutLog";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region menu
        private void menu_WoodSpecies(object sender, System.EventArgs e)
        {
            using (SpeciesForm sf = new SpeciesForm())
            {
                runFunction(sf);
            }

        }

        private void menu_ApplicationParams(object sender, System.EventArgs e)
        {
            using (LangForm lf = new LangForm())
            {
                runFunction(lf);
            }
        }

        private void menu_Debug(object sender, System.EventArgs e)
        {
            using (DiagInfo di = new DiagInfo())
            {
                runFunction(di); 
            }

        }

        /// <summary>
        /// Hides the main window while the child form is shown modally; finally makes it visible
        /// again even if ShowDialog throws. Callers create the form in a using block, so it is
        /// disposed after this method returns.
        /// </summary>
        private void runFunction(System.Windows.Forms.Form fm)
        {
            try
            {
                this.Visible = false;
                fm.ShowDialog();
            }
            finally
            {
                this.Visible = true;
            }
        }

        private void menu_SystemParameters(object sender, System.EventArgs e)
        {
            using (SysParmForm sp = new SysParmForm())
            {
                runFunction(sp);
            }
            
        }

        private void menu_About(object sender, System.EventArgs e)
        {
            using (AboutForm af = new AboutForm())
            {
                runFunction(af);
            }
        }

        private void menu_Normatives(object sender, System.EventArgs e)
        {		
            using (NormativeForm nf = new NormativeForm())
            {
                runFunction(nf);
            }
        }

        private void menu_Additions(object sender, System.EventArgs e)
        {
            using (AdditionsForm af = new AdditionsForm())
            {
                runFunction(af);
            }
        }

        private void menu_PatternCutOptimize(object sender, System.EventArgs e)
        {
            using (PatternCutForm pcf = new PatternCutForm())
            {
                runFunction(pcf);
            }
        
        }

        private void menu_Help(object sender, System.EventArgs e)
        {
            // Starts hh.exe with the help file name as its argument; the name carries no
            // directory.
            System.Diagnostics.Process.Start("hh.exe", "WinCutLog.chm");
        }

        private void menu_OrderOnline(object sender, System.EventArgs e)
        {
            // The URL from resources is passed to Process.Start, which hands it to the shell for
            // opening.
            orderUrl = Fenrobex.CutLog.Properties.Resources.URLOrder;
            System.Diagnostics.Process.Start(orderUrl);
        }

        private void menu_ImportLic(object sender, System.EventArgs e)
        {
            ResourceString res = new ResourceString();
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    // The key object is built from the chosen file before anything is copied; if
                    // construction or the copy throws, the catch shows the exception text and
                    // returns before the success message.
                    CutLogXmlFile key2 = new CutLogXmlFile(openFileDialog1.FileName);
                    // Overwrites CutLog.xml in the startup folder, the file the parameterless
                    // CutLogXmlFile constructor is used with elsewhere in this class.
                    File.Copy(openFileDialog1.FileName, Application.StartupPath + @"\CutLog.xml", true);
                }
                catch(Exception ex)
                {
                    MessageBox.Show(ex.Message, "", 
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                res.InfoMessage(755);
            }
        }

        private void disContr()
        {
            
            // Runs at every startup, so the DataCore mode follows the key currently on disk:
            // DisableControls true hides and disables the system parameters item and calls Demo(),
            // otherwise Demo(false) is called.
            CutLogXmlFile key = new CutLogXmlFile();

            if (key.DisableControls)
            {
                msSysParm.Visible = false;
                msSysParm.Enabled = false;
                DataCore.Demo();
            }
            else
            {
                DataCore.Demo(false);
            }

        }

        private void menu_Currencies(object sender, System.EventArgs e)
        {
            using (CurrencyForm cf = new CurrencyForm())
            {
                runFunction(cf);
            }
        }

        private void menu_ExchangeRates(object sender, System.EventArgs e)
        {
            using (ExchangeRateForm ef = new ExchangeRateForm())
            {
                runFunction(ef);
            }
        }

        private void menu_Calculations(object sender, System.EventArgs e)
        {
            using (CalculationSettingsForm cf = new CalculationSettingsForm())
            {
                runFunction(cf);
            }
        }

        private void menu_UpdateCheck(object sender, System.EventArgs e)
        {
            checkUpdate(true);
        }

        /// <summary>
        /// Current version is PrgInfo.Version, a dot and the build number, e.g. "2.1" and 345 give
        /// "2.1.345". It is compared as an exact string with the first line read from the version
        /// URL, so any difference, including an older remote version, leads to the download prompt.
        /// </summary>
        private void checkUpdate(bool showStatus)
        {
            ResourceString res = new ResourceString();
            
            string latestVersion;
            string currentVersion = PrgInfo.Version + "." + new BuildInfo().BuildNumber.ToString();

            WebClient wClient = new WebClient();

            
            Stream versionStream;
            StreamReader versionReader;

            try
            {
                versionStream = wClient.OpenRead(Fenrobex.CutLog.Properties.Resources.URLCurrentVersion);
                // Disposing the reader also closes the stream returned by OpenRead.
                using (versionReader = new StreamReader(versionStream))
                {
                    latestVersion = versionReader.ReadLine();
                }

                // An empty response makes ReadLine return null, which is not equal; the following
                // Format call then throws and control goes to the catch below.
                if (currentVersion == latestVersion)
                {
                    if (showStatus)
                    {
                        res.InfoMessage(113);
                    }
                }
                else
                {
                    // The remote version is inserted into resource text 114 by string.Format; Yes
                    // opens the download URL in the shell.
                    if (MessageBox.Show(string.Format(res[114], latestVersion.ToString()), "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        orderUrl = Fenrobex.CutLog.Properties.Resources.URLDownload;
                        System.Diagnostics.Process.Start(orderUrl);
                    }
                
                }
            }
            catch (Exception)
            {
                if (showStatus == true)
                {
                    res.ErrorMessage(115);
                }
            }
            finally
            {
                // Runs on every path, so the WebClient is disposed whether the check succeeded,
                // prompted or failed.
                wClient.Dispose();
            }
        }

        private void menu_Register(object sender, System.EventArgs e)
        {
            string regUrl = Fenrobex.CutLog.Properties.Resources.URLRegister;
            System.Diagnostics.Process.Start(regUrl);
        }

        private void menu_Backup(object sender, System.EventArgs e)
        {
            using (BackupForm bf = new BackupForm())
            {
                runFunction(bf);
            }
        }

        private void menu_Restore(object sender, System.EventArgs e)
        {
            using (ImportDataForm idf = new ImportDataForm())
            {
                runFunction(idf);
            }
        }

        #endregion


        private void initSettings()
        {
            initParameter(Fenrobex.CutLog.Properties.ResourceDBSettings.CheckForUpdates, "yes");
        }
        
        /// <summary>
        /// Writes the default only when the lookup returns null; an existing value, even an empty
        /// string, is kept.
        /// </summary>
        private void initParameter(string par, string def)
        {
            SystemParameters sp = new SystemParameters();
            if (sp[par] == null)
            {
                sp[par] = def;
            }

        }
        
        private void msExit_Click(object sender, System.EventArgs e)
        {
            // Closes all forms and ends the message loop; the designer also binds this item to
            // Alt+F4.
            Application.Exit();
        }
    }

}
