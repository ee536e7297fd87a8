/*
 * Reads species (each with per-size allowances) and size groups (each with thickness rows) from an
 * XML backup into four in-memory datasets, and lists them in two checklists. Each edit of the path
 * box clears the lists and datasets and parses the file again. The Import button then merges only
 * the checked entries into the database tables. A missing row is always added. An existing row is
 * overwritten only while "update existing" is checked. Species and their allowances are written
 * before size groups and their thickness rows, and the parsed datasets are the only link between
 * parsing and importing.
 */
namespace Fenrobex.Quarotix.gui.core
{
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Fenrobex.ZalraNex.Localization;
using Fenrobex.Quarotix.core;
using Fenrobex.Quarotix.data;
using Fenrobex.Quarotix.gui.controls;
	/// <summary>
	/// Summary description for ImportDataForm.
	/// </summary>
	public class ImportDataForm : Fenrobex.ZalraNex.Gui.QuarotixForm
	{
		private Fenrobex.ZalraNex.Localization.Translator translator1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.TextBox fnm;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button biImport;
		private Fenrobex.Quarotix.gui.controls.QuarotixButton quitButton;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckedListBox specListBox;
		private System.Windows.Forms.CheckedListBox normListBox;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Holds the parsed species, keyed by SP_ID, so updateSpecies can look up each checked list
		/// item by its Value.
		/// </summary>
		private Fenrobex.Quarotix.data.SPECIESDataSet specDS;
		/// <summary>
		/// Holds the parsed allowances of every species; updateSpecies filters them by
		/// ADD_SPECIESID.
		/// </summary>
		private Fenrobex.Quarotix.data.ADDITIONSDataSet adDS;
		/// <summary>
		/// Holds the parsed size groups, keyed by NORM_NUMBER, so updateNormatives can look up each
		/// checked list item by its Value.
		/// </summary>
		private Fenrobex.Quarotix.data.NORMATIVESDataSet normDS;
		private System.Windows.Forms.CheckBox updateExisting;
		/// <summary>
		/// Holds the parsed thickness rows of every size group; updateNormatives filters them by
		/// TH_NORM_NUMBER.
		/// </summary>
		private Fenrobex.Quarotix.data.THICKNESSDataSet thDS;
		private Fenrobex.ZalraNex.Localization.ResourceString rs;
		public ImportDataForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// In design mode the datasets below are never created and stay null.
			if (Fenrobex.Quarotix.core.SystemParams.DesignMode) return;
			
			rs=new ResourceString();
			// These datasets are created once for the form's lifetime; doBaseImport clears them
			// instead of replacing them.
			specDS=new Fenrobex.Quarotix.data.SPECIESDataSet();
			adDS=new Fenrobex.Quarotix.data.ADDITIONSDataSet();
			normDS=new Fenrobex.Quarotix.data.NORMATIVESDataSet();
			thDS=new Fenrobex.Quarotix.data.THICKNESSDataSet();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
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
			this.translator1 = new Fenrobex.ZalraNex.Localization.Translator(this.components);
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.specListBox = new System.Windows.Forms.CheckedListBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.normListBox = new System.Windows.Forms.CheckedListBox();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.fnm = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.biImport = new System.Windows.Forms.Button();
			this.quitButton = new Fenrobex.Quarotix.gui.controls.QuarotixButton();
			this.updateExisting = new System.Windows.Forms.CheckBox();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.specListBox);
			this.groupBox1.Location = new System.Drawing.Point(8, 40);
			this.groupBox1.Name = "groupBox1";
			this.translator1.SetResourceTextID(this.groupBox1, "0602");
			this.translator1.SetResourceTranslation(this.groupBox1, true);
			this.groupBox1.Size = new System.Drawing.Size(336, 136);
			this.groupBox1.TabIndex = 11;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "groupBox1";
			// 
			// specListBox
			// 
			this.specListBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.specListBox.Location = new System.Drawing.Point(3, 16);
			this.specListBox.Name = "specListBox";
			this.specListBox.Size = new System.Drawing.Size(330, 109);
			this.specListBox.TabIndex = 0;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.normListBox);
			this.groupBox2.Location = new System.Drawing.Point(8, 184);
			this.groupBox2.Name = "groupBox2";
			this.translator1.SetResourceTextID(this.groupBox2, "0607");
			this.translator1.SetResourceTranslation(this.groupBox2, true);
			this.groupBox2.Size = new System.Drawing.Size(336, 148);
			this.groupBox2.TabIndex = 12;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "groupBox2";
			// 
			// normListBox
			// 
			this.normListBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.normListBox.Location = new System.Drawing.Point(3, 16);
			this.normListBox.Name = "normListBox";
			this.normListBox.Size = new System.Drawing.Size(330, 124);
			this.normListBox.TabIndex = 0;
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.Filter = "\"XML Backup\"|*.xml|\"EXCEL Files\"|*.xls";
			// 
			// fnm
			// 
			this.fnm.Location = new System.Drawing.Point(80, 12);
			this.fnm.Name = "fnm";
			this.fnm.Size = new System.Drawing.Size(220, 20);
			this.fnm.TabIndex = 0;
			this.fnm.Text = "";
			this.fnm.TextChanged += new System.EventHandler(this.fnm_TextChanged);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(308, 12);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(28, 23);
			this.button1.TabIndex = 1;
			this.button1.Text = "...";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(60, 16);
			this.label1.TabIndex = 2;
			this.label1.Text = "File:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// biImport
			// 
			this.biImport.Location = new System.Drawing.Point(268, 340);
			this.biImport.Name = "biImport";
			this.biImport.TabIndex = 3;
			this.biImport.Text = "Import";
			this.biImport.Click += new System.EventHandler(this.biImport_Click);
			// 
			// quitButton
			// 
			this.quitButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.quitButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.quitButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.quitButton.Location = new System.Drawing.Point(268, 372);
			this.quitButton.Name = "quitButton";
			this.quitButton.ResourceTextList = Fenrobex.Quarotix.gui.controls.QuarotixButtonLabels.Quit;
			this.quitButton.TabIndex = 10;
			this.quitButton.Click += new System.EventHandler(this.quitButton_Click);
			// 
			// updateExisting
			// 
			this.updateExisting.Checked = true;
			this.updateExisting.CheckState = System.Windows.Forms.CheckState.Checked;
			this.updateExisting.Location = new System.Drawing.Point(20, 340);
			this.updateExisting.Name = "updateExisting";
			this.updateExisting.Size = new System.Drawing.Size(176, 20);
			this.updateExisting.TabIndex = 13;
			this.updateExisting.Text = "update existing";
			// 
			// ImportDataForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(350, 403);
			this.Controls.Add(this.updateExisting);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.quitButton);
			this.Controls.Add(this.biImport);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.fnm);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "ImportDataForm";
			this.Text = "Import Data";
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void button1_Click(object sender, System.EventArgs e)
		{
			// Setting the path raises TextChanged, which starts parsing; a cancelled dialog leaves
			// the path and lists unchanged.
			if(openFileDialog1.ShowDialog()==DialogResult.OK) fnm.Text=openFileDialog1.FileName;
		}

		private void fnm_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Runs on every text change, so each keystroke triggers a parse; a parse that
				// fails midway keeps the entries added before the failure.
				doBaseImport();
			}
			catch(Exception)
			{
				// a path still being typed, or a file that is no backup, lists nothing to import
			}

		}



		private void quitButton_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void biImport_Click(object sender, System.EventArgs e)
		{
			try
			{
				// A failure in updateNormatives comes after updateSpecies has already handed its
				// tables to DataCore.
				updateSpecies();
				updateNormatives();
				rs.InfoMessage(781);
			}
			catch(Exception ex)
			{
				// The Open/Close pairs in the update methods have no finally, so an exception can
				// leave the shared connection open; it is closed here.
				DataCore.QuarotixDBConnection.Close();
				MessageBox.Show(rs[782]+ex.Message,"Info",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Loads every database size group once. For each checked group it merges the parsed row,
		/// loads that group's database thickness rows, merges the parsed thickness rows into them,
		/// and hands both tables to DataCore.
		/// </summary>
		private void updateNormatives()
		{
			System.Data.Common.DbDataAdapter da;
			NORMATIVESDataSet ds=new NORMATIVESDataSet();
			DataCore.QuarotixDBConnection.Open();
			da=DataCore.GetNormativesDataAdapter();
			da.Fill(ds.NORMATIVES);
			DataCore.QuarotixDBConnection.Close();

			NORMATIVESDataSet.NORMATIVESRow row;
			NORMATIVESDataSet.NORMATIVESRow row2;
			THICKNESSDataSet tds;
			DataView dv;
			THICKNESSDataSet.THICKNESSRow trow2;
			foreach(System.Web.UI.WebControls.ListItem li in this.normListBox.CheckedItems)
			{
				// li.Value holds the size group number set in doXMLImport, so the lookup matches
				// the row parsed with that list item.
				row=normDS.NORMATIVES.FindByNORM_NUMBER(li.Value);
				row2=ds.NORMATIVES.FindByNORM_NUMBER(row.NORM_NUMBER);
				if(row2==null)
				{
					ds.NORMATIVES.AddNORMATIVESRow(row.NORM_NUMBER,row.NORM_DESC,row.NORM_TIMBER_FROM,row.NORM_TIMBER_TO,row.NORM_TIMBER_ROUND,row.NORM_LENGTH_TOLERANCE_PLUS,row.NORM_LENGTH_TOLERANCE_MINUS);
				}
				else if(updateExisting.Checked)
				{
					row2.NORM_NUMBER=row.NORM_NUMBER;
					row2.NORM_DESC=row.NORM_DESC;row2.NORM_TIMBER_FROM=row.NORM_TIMBER_FROM;
					row2.NORM_TIMBER_TO=row.NORM_TIMBER_TO;
					row2.NORM_TIMBER_ROUND=row.NORM_TIMBER_ROUND;
					row2.NORM_LENGTH_TOLERANCE_PLUS=row.NORM_LENGTH_TOLERANCE_PLUS;
					row2.NORM_LENGTH_TOLERANCE_MINUS=row.NORM_LENGTH_TOLERANCE_MINUS;
				}


				// Thickness rows are loaded per size group, so each iteration works only on the
				// rows of one number.
				tds=new THICKNESSDataSet();
				DataCore.QuarotixDBConnection.Open();
				da=DataCore.GetThicknessDataAdapter(row.NORM_NUMBER);
				da.Fill(tds.THICKNESS);
				DataCore.QuarotixDBConnection.Close();
				
				// Single quotes are doubled for the filter expression; a number A'1 becomes the
				// literal 'A''1'.
				dv=new DataView(thDS.THICKNESS,"TH_NORM_NUMBER = '"+row.NORM_NUMBER.Replace("'","''")+"'","TH_NORM_NUMBER",DataViewRowState.CurrentRows);
				foreach(DataRowView dvi in dv)
				{
					// Thickness rows are keyed by size group number and thickness, so a second row
					// with the same pair updates the first one.
					trow2=tds.THICKNESS.FindByTH_NORM_NUMBERTH_THICKNESS(row.NORM_NUMBER,str2int(dvi["TH_THICKNESS"].ToString()));
					if(trow2==null)
					{
						tds.THICKNESS.AddTHICKNESSRow(dvi["TH_NORM_NUMBER"].ToString(),str2int(dvi["TH_THICKNESS"].ToString()),
							str2int(dvi["TH_THICKNESS_TOLERANCE_PLUS"]),str2int(dvi["TH_THICKNESS_TOLERANCE_MINUS"]),str2int(dvi["TH_WIDTH_FROM"]),
							str2int(dvi["TH_WIDTH_TO"]),str2int(dvi["TH_WIDTH_STEP"]),str2int(dvi["TH_WIDTH_TOLERANCE1_FROM"]),
							str2int(dvi["TH_WIDTH_TOLERANCE1_PLUS"]),str2int(dvi["TH_WIDTH_TOLERANCE1_MINUS"]),str2int(dvi["TH_WIDTH_TOLERANCE2_FROM"])
							,str2int(dvi["TH_WIDTH_TOLERANCE2_PLUS"]),str2int(dvi["TH_WIDTH_TOLERANCE2_MINUS"]));
					}
					else if(updateExisting.Checked)
					{
						trow2.TH_NORM_NUMBER=dvi["TH_NORM_NUMBER"].ToString();
						trow2.TH_THICKNESS=str2int(dvi["TH_THICKNESS"]);
						trow2.TH_THICKNESS_TOLERANCE_PLUS=str2int(dvi["TH_THICKNESS_TOLERANCE_PLUS"]);
						trow2.TH_THICKNESS_TOLERANCE_MINUS=str2int(dvi["TH_THICKNESS_TOLERANCE_MINUS"]);trow2.TH_WIDTH_FROM=str2int(dvi["TH_WIDTH_FROM"]);
						trow2.TH_WIDTH_TO=str2int(dvi["TH_WIDTH_TO"]);trow2.TH_WIDTH_STEP=str2int(dvi["TH_WIDTH_STEP"]);
						trow2.TH_WIDTH_TOLERANCE1_FROM=str2int(dvi["TH_WIDTH_TOLERANCE1_FROM"]);
						trow2.TH_WIDTH_TOLERANCE1_PLUS=str2int(dvi["TH_WIDTH_TOLERANCE1_PLUS"]);
						trow2.TH_WIDTH_TOLERANCE1_MINUS=str2int(dvi["TH_WIDTH_TOLERANCE1_MINUS"]);
						trow2.TH_WIDTH_TOLERANCE2_FROM=str2int(dvi["TH_WIDTH_TOLERANCE2_FROM"]);
						trow2.TH_WIDTH_TOLERANCE2_PLUS=str2int(dvi["TH_WIDTH_TOLERANCE2_PLUS"]);
						trow2.TH_WIDTH_TOLERANCE2_MINUS=str2int(dvi["TH_WIDTH_TOLERANCE2_MINUS"]);
					}
				}
				// Both tables go to DataCore at the end of each iteration, before the next group's
				// thickness rows are loaded.
				DataCore.UpdateNormatives(ds.NORMATIVES);	
				DataCore.UpdateThickness(tds.THICKNESS,row.NORM_NUMBER);
			}
			
		}
		/// <summary>
		/// Loads all database species and allowances first, merges each checked species and its
		/// parsed allowances, and writes both tables once after the loop.
		/// </summary>
		private void updateSpecies()
		{
			System.Data.Common.DbDataAdapter da;
			SPECIESDataSet ds=new SPECIESDataSet();
			ADDITIONSDataSet ads=new ADDITIONSDataSet();
			DataCore.QuarotixDBConnection.Open();
			da=DataCore.GetSpeciesDataAdapter();
			da.Fill(ds.SPECIES);
			DataCore.QuarotixDBConnection.Close();
			DataCore.QuarotixDBConnection.Open();
			da=DataCore.GetAdditionsDataAdapter();
			da.Fill(ads.ADDITIONS);
			DataCore.QuarotixDBConnection.Close();

			SPECIESDataSet.SPECIESRow row,row2;
			DataView dv;
			ADDITIONSDataSet.ADDITIONSRow arow;
			foreach(System.Web.UI.WebControls.ListItem li in this.specListBox.CheckedItems)
			{
				row=specDS.SPECIES.FindBySP_ID(li.Value);
				row2=ds.SPECIES.FindBySP_ID(row.SP_ID);
				if(row2==null)
				{
					ds.SPECIES.AddSPECIESRow(row.SP_ID,row.SP_NAME,row.SP_LATINNAME,row.SP_PRICE);
				}
				else if(updateExisting.Checked)
				{
					row2.SP_NAME=row.SP_NAME;
					row2.SP_LATINNAME=row.SP_LATINNAME;
					row2.SP_PRICE=row.SP_PRICE;
				}
				

				// Quotes are doubled as in updateNormatives, and the view is sorted by size.
				dv=new DataView(adDS.ADDITIONS,string.Format("ADD_SPECIESID = '{0}'",row.SP_ID.Replace("'","''")),
					"ADD_SIZE",System.Data.DataViewRowState.CurrentRows);
				foreach(DataRowView dvi in dv)
				{
					// Allowances are keyed by species id and size.
					arow=ads.ADDITIONS.FindByADD_SPECIESIDADD_SIZE(row.SP_ID,str2int(dvi["ADD_SIZE"].ToString()));
					if(arow==null)
					{
						// The cast unboxes the stored value, which doXMLImport produced with
						// str2double.
						ads.ADDITIONS.AddADDITIONSRow(row.SP_ID,str2int(dvi["ADD_SIZE"].ToString()),
							(double)dvi["ADD_ADDITION"]);
					}
					else if(updateExisting.Checked)
					{
						arow.ADD_ADDITION=(double)dvi["ADD_ADDITION"];
					}
				}
			}
			DataCore.UpdateSpecies(ds.SPECIES);
			DataCore.UpdateAdditions(ads.ADDITIONS);
			
		}

		private void doBaseImport()
		{
			// Clearing comes first, so an empty path or a failed parse never leaves entries from
			// an earlier file.
			specListBox.Items.Clear();
			normListBox.Items.Clear();
			specDS.SPECIES.Clear();
			normDS.NORMATIVES.Clear();
			thDS.THICKNESS.Clear();
			adDS.ADDITIONS.Clear();
			if(fnm.Text=="") return;
			doXMLImport();
		}
		private void doXMLImport()
		{
			// DTDs are skipped and no external resources are resolved. The reader is disposed once
			// XPathDocument has read the whole file into memory.
			System.Xml.XmlReaderSettings settings=new System.Xml.XmlReaderSettings();
			settings.DtdProcessing=System.Xml.DtdProcessing.Ignore;
			settings.XmlResolver=null;
			System.Xml.XPath.XPathDocument doc;
			using(System.Xml.XmlReader reader=System.Xml.XmlReader.Create(this.fnm.Text,settings))
			{
				doc=new System.Xml.XPath.XPathDocument(reader);
			}
			System.Xml.XPath.XPathNavigator nav=doc.CreateNavigator();
			System.Xml.XPath.XPathNodeIterator ni=nav.Select("/CutLog/specieslist/species");
			while(ni.MoveNext())
			{
				// GetAttribute returns an empty string for a missing attribute.
				string id=ni.Current.GetAttribute("id","");
				string name=ni.Current.GetAttribute("name","");
				string lname=ni.Current.GetAttribute("lname","");
				// A species without an id or a name is skipped together with its allowances.
				if(id.Length!=0 && name.Length!=0)
				{
					System.Web.UI.WebControls.ListItem li=new System.Web.UI.WebControls.ListItem(id+" "+name);
					li.Value=id;
					
						specListBox.Items.Add(li,CheckState.Unchecked);
						
						// The file carries no price, so 0.0 is stored. On import this becomes the
						// price of a new species, and it also replaces an existing price while
						// "update existing" is checked.
						specDS.SPECIES.AddSPECIESRow(id,name,lname,0.0);
					System.Xml.XPath.XPathNodeIterator it=ni.Current.SelectDescendants("allowances","",false);
					it=it.Current.SelectDescendants("allowance","",false);
					while(it.MoveNext())
					{
						// A missing or unreadable size or allowance becomes 0.
						int size=str2int(it.Current.GetAttribute("size",""));
						double add=str2double(it.Current.GetAttribute("allowance",""));
						adDS.ADDITIONS.AddADDITIONSRow(id,size,add);
					}

					
				}

			}
			// Unlike species, a size group is listed even when its number or description is empty.
			ni=nav.Select("/CutLog/prodsize/sizeGroup");
			while(ni.MoveNext())
			{
				string number=ni.Current.GetAttribute("number","");
				string desc=ni.Current.GetAttribute("desc","");
				int tfrom=str2int(ni.Current.GetAttribute("tfrom",""));
				int tto=str2int(ni.Current.GetAttribute("tto",""));
				int tround=str2int(ni.Current.GetAttribute("tround",""));
				int tplus=str2int(ni.Current.GetAttribute("tplus",""));
				int tminus=str2int(ni.Current.GetAttribute("tminus",""));

				System.Web.UI.WebControls.ListItem li=new System.Web.UI.WebControls.ListItem(number+" "+desc);
				li.Value=number;
				normListBox.Items.Add(li,CheckState.Unchecked);
				normDS.NORMATIVES.AddNORMATIVESRow(number,desc,tfrom,tto,tround,tplus,tminus);
				// Thickness elements are matched at any depth below the size group.
				System.Xml.XPath.XPathNodeIterator it=ni.Current.SelectDescendants("thickness","",false);
				while(it.MoveNext())
				{
					int size=str2int(it.Current.GetAttribute("size",""));
					int tolplus=str2int(it.Current.GetAttribute("tolplus",""));
					int tolmin=str2int(it.Current.GetAttribute("tolmin",""));
					int wfrom=str2int(it.Current.GetAttribute("wfrom",""));
					int wto=str2int(it.Current.GetAttribute("wto",""));
					int wstep=str2int(it.Current.GetAttribute("wstep",""));
					int wt1f=str2int(it.Current.GetAttribute("wt1f",""));
					int wt1p=str2int(it.Current.GetAttribute("wt1p",""));
					int wt1m=str2int(it.Current.GetAttribute("wt1m",""));
					int wt2f=str2int(it.Current.GetAttribute("wt2f",""));
					int wt2p=str2int(it.Current.GetAttribute("wt2p",""));
					int wt2m=str2int(it.Current.GetAttribute("wt2m",""));
					thDS.THICKNESS.AddTHICKNESSRow(number,size,tolplus,tolmin,wfrom,wto,wstep,wt1f,wt1p,wt1m,wt2f,wt2p,wt2m);
				}
			}

		}

		/// <summary>
		/// Returns 0 for empty or unparsable text; "12" gives 12 and "1.5" gives 0. Parsing uses
		/// the current culture.
		/// </summary>
		private int str2int(string ins)
		{
			if(ins.Length==0 || ins==null) return 0;
			try
			{
				return int.Parse(ins);
			}
			catch
			{
				return 0;
			}
		}
		private int str2int(object ins)
		{
			// A DBNull cell turns into an empty string here and so yields 0.
			return str2int(ins.ToString());
		}
		/// <summary>
		/// Parses with the invariant culture, so "2.5" gives 2.5 on any system locale; empty or
		/// unparsable text gives 0.
		/// </summary>
		private double str2double(string ins)
		{
			if(ins.Length==0 || ins==null) return 0;
			try
			{
				return double.Parse(ins, System.Globalization.CultureInfo.InvariantCulture);
			}
			catch
			{
				return 0;
			}

		}
	}
}
