/*
 * Exports the species and size groups the user ticks into an XML file the user picks. The click
 * handler creates the document in the shared field xd, adds species and then sizes under the
 * CutLog root, and saves only after both steps succeed. backupSpecies reads every allowance row
 * once and filters it per species. backupSizes loads the thickness rows separately for each size
 * group. Any failure is reported in a message box, and no file is written.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using Fenrobex.Quarotix.core;
using Fenrobex.Quarotix.data;
using Fenrobex.Quarotix.gui.controls;
using Fenrobex.Quarotix.gui.controls.Controls;
using Fenrobex.Quarotix.gui.core;
using Fenrobex.ZalraNex;
using Fenrobex.ZalraNex.Gui;
using Fenrobex.ZalraNex.Localization;

namespace Fenrobex.Quarotix.gui.core
{
	/// <summary>
	/// Windows Form class for the backup of species and sizes
	/// </summary>
	public class BackupForm : Fenrobex.ZalraNex.Gui.QuarotixForm
	{
		/// <summary>
		/// The XML document being built. The click handler assigns it before either backup helper
		/// runs, because both helpers create their elements from it.
		/// </summary>
		private System.Xml.XmlDocument xd;

		private Fenrobex.ZalraNex.Localization.Translator translator1;
		private Fenrobex.Quarotix.gui.controls.QuarotixButton quitButton;
		private System.Windows.Forms.Button BackupButton;
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Provides the species table (DS) and a per-id ToExport map. Only rows whose value is
		/// "yes" are exported.
		/// </summary>
		private Fenrobex.Quarotix.gui.controls.Controls.SpeciesCheckedListBox speciesCheckedListBox2;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.GroupBox groupBox2;
		/// <summary>
		/// Provides the size table (DS) and a ToExport map keyed by norm number, used the same way
		/// as the species list.
		/// </summary>
		private Fenrobex.Quarotix.gui.controls.Controls.SizeCheckedListBox sizeCheckedListBox1;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Stays null in design mode, because the constructor returns before creating it.
		/// </summary>
		private Fenrobex.ZalraNex.Localization.ResourceString rs;

		public BackupForm()
		{
			InitializeComponent();
			// In the designer, the form only builds its controls and skips creating the resource
			// strings.
			if (SystemParams.DesignMode)
			{
				return;
			}

			rs = new Fenrobex.ZalraNex.Localization.ResourceString();

		}

		/// <summary>
		/// The components container owns the translator, so disposing it releases that component as
		/// well.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if(components != null)
					components.Dispose();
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
			this.BackupButton = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.speciesCheckedListBox2 = new Fenrobex.Quarotix.gui.controls.Controls.SpeciesCheckedListBox();
			this.quitButton = new Fenrobex.Quarotix.gui.controls.QuarotixButton();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.sizeCheckedListBox1 = new Fenrobex.Quarotix.gui.controls.Controls.SizeCheckedListBox();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// BackupButton
			// 
			this.BackupButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.BackupButton.Location = new System.Drawing.Point(212, 352);
			this.BackupButton.Name = "BackupButton";
			this.translator1.SetResourceTextID(this.BackupButton, "0510");
			this.translator1.SetResourceTranslation(this.BackupButton, true);
			this.BackupButton.TabIndex = 7;
			this.BackupButton.Text = "button1";
			this.BackupButton.Click += new System.EventHandler(this.BackupButton_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.speciesCheckedListBox2);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.translator1.SetResourceTextID(this.groupBox1, "0602");
			this.translator1.SetResourceTranslation(this.groupBox1, true);
			this.groupBox1.Size = new System.Drawing.Size(374, 160);
			this.groupBox1.TabIndex = 8;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "groupBox1";
			// 
			// speciesCheckedListBox2
			// 
			this.speciesCheckedListBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.speciesCheckedListBox2.Location = new System.Drawing.Point(3, 16);
			this.speciesCheckedListBox2.Name = "speciesCheckedListBox2";
			this.speciesCheckedListBox2.Size = new System.Drawing.Size(368, 139);
			this.speciesCheckedListBox2.TabIndex = 0;
			// 
			// quitButton
			// 
			this.quitButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.quitButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.quitButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.quitButton.Location = new System.Drawing.Point(296, 352);
			this.quitButton.Name = "quitButton";
			this.quitButton.ResourceTextList = Fenrobex.Quarotix.gui.controls.QuarotixButtonLabels.Quit;
			this.quitButton.TabIndex = 6;
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.DefaultExt = "xml";
			this.saveFileDialog1.FileName = "CutLogBackup.xml";
			this.saveFileDialog1.Filter = "XML|*.xml";
			this.saveFileDialog1.Title = "CutLog backup";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.sizeCheckedListBox1);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox2.Location = new System.Drawing.Point(0, 160);
			this.groupBox2.Name = "groupBox2";
			this.translator1.SetResourceTextID(this.groupBox2, "0607");
			this.translator1.SetResourceTranslation(this.groupBox2, true);
			this.groupBox2.Size = new System.Drawing.Size(374, 148);
			this.groupBox2.TabIndex = 9;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "groupBox2";
			// 
			// sizeCheckedListBox1
			// 
			this.sizeCheckedListBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.sizeCheckedListBox1.Location = new System.Drawing.Point(3, 16);
			this.sizeCheckedListBox1.Name = "sizeCheckedListBox1";
			this.sizeCheckedListBox1.Size = new System.Drawing.Size(368, 124);
			this.sizeCheckedListBox1.TabIndex = 0;
			// 
			// BackupForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(374, 387);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.BackupButton);
			this.Controls.Add(this.quitButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "BackupForm";
			this.Text = "CutLog Backup";
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Controls events
		/// <summary>
		/// Builds the whole backup in memory and saves it once at the end. If an exception occurs
		/// before Save, no file is written and the user sees the localized prefix followed by the
		/// exception message.
		/// </summary>
		private void BackupButton_Click(object sender, System.EventArgs e)
		{
			if (saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// xml
					xd = new XmlDocument();
					// Starts from an empty CutLog root so the helpers can append specieslist first
					// and then prodsize.
					xd.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\" ?>" + 
						"<CutLog></CutLog>");

					// root element
					XmlElement root = xd.DocumentElement;
					// species
					backupSpecies(root);
					// sizes
					backupSizes(root);
					// save
					xd.Save(saveFileDialog1.FileName);
					rs.InfoMessage(783);
				}
				catch(Exception ex)
				{
					MessageBox.Show(rs[784] + ex.Message, 
						"Info", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
			}
		}
		#endregion

		#region Methods

        /// <summary>
        /// Writes one species element per exported species, each holding an allowances element with
        /// one allowance child per addition row.
        /// </summary>
        private void backupSpecies(XmlElement root)
        {
			try
			{
				// top species element
				XmlElement topSpeciesElement = xd.CreateElement("specieslist", "");
				root.AppendChild(topSpeciesElement);
				XmlElement speciesElement;
				XmlElement additionElement;
				XmlElement allowancesElement;
				DataView dv;
				// All addition rows are loaded in one query, and the connection is closed again
				// before the loop starts.
				ADDITIONSDataSet ADDITIONSds = new ADDITIONSDataSet();
				DataCore.QuarotixDBConnection.Open();
				System.Data.Common.DbDataAdapter ADDITIONSda = DataCore.GetAdditionsDataAdapter();
				ADDITIONSda.Fill(ADDITIONSds.ADDITIONS);
				DataCore.QuarotixDBConnection.Close();

				foreach (SPECIESDataSet.SPECIESRow speciesRow in speciesCheckedListBox2.DS.SPECIES)
				{
					// Species that are not marked "yes" are skipped entirely, so none of their
					// allowance rows are written.
					if (speciesCheckedListBox2.ToExport[speciesRow.SP_ID] == "yes")
					{
						speciesElement = xd.CreateElement("species", "");
						speciesElement.SetAttribute("id", "", speciesRow.SP_ID);
						speciesElement.SetAttribute("name", "", speciesRow.SP_NAME);
						speciesElement.SetAttribute("lname", "", speciesRow.SP_LATINNAME);
						topSpeciesElement.AppendChild(speciesElement);
						// Apostrophes in the id are doubled so the filter expression remains a
						// valid quoted literal. For example, an id of O'K becomes 'O''K'. The view
						// is sorted by ADD_SIZE, so a species with three additions gets three
						// allowance elements in size order.
						dv = new DataView(ADDITIONSds.ADDITIONS, 
							string.Format("ADD_SPECIESID = '{0}'", speciesRow.SP_ID.Replace("'", "''")),
							"ADD_SIZE", DataViewRowState.CurrentRows);
						allowancesElement = xd.CreateElement("allowances", "");
						speciesElement.AppendChild(allowancesElement);

						foreach (DataRowView addRowView in dv)
						{
							additionElement = xd.CreateElement("allowance", "");
							additionElement.SetAttribute("size", "", addRowView["ADD_SIZE"].ToString());
							// Uses the invariant culture so the allowance value does not depend on
							// the machine's locale settings.
							additionElement.SetAttribute("allowance", "", Convert.ToString(addRowView["ADD_ADDITION"], System.Globalization.CultureInfo.InvariantCulture));
							allowancesElement.AppendChild(additionElement);
						}

					}
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				// Closes the connection even if filling the data set or building the XML throws.
				DataCore.QuarotixDBConnection.Close();
			}
        }

        /// <summary>
        /// Writes one sizeGroup element per exported norm, with a thickness child for each
        /// thickness row belonging to that norm.
        /// </summary>
        private void backupSizes(XmlElement root)
        {
			try
			{
				// top prodsize element
				XmlElement topProdSizeElement = xd.CreateElement("prodsize", "");
				root.AppendChild(topProdSizeElement);
				XmlElement sizeElement;
				XmlElement thicknessElement;
				// One data set is reused for every size group. It is cleared after each group.
				THICKNESSDataSet thicknessDS = new THICKNESSDataSet();
				foreach (NORMATIVESDataSet.NORMATIVESRow normRow in sizeCheckedListBox1.DS.NORMATIVES)
				{
					if (sizeCheckedListBox1.ToExport[normRow.NORM_NUMBER] == "yes")
					{
						sizeElement = xd.CreateElement("sizeGroup", "");
						sizeElement.SetAttribute("number", normRow.NORM_NUMBER);
						sizeElement.SetAttribute("desc", normRow.NORM_DESC);
						sizeElement.SetAttribute("tfrom", normRow.NORM_TIMBER_FROM.ToString());
						sizeElement.SetAttribute("tto", normRow.NORM_TIMBER_TO.ToString());
						sizeElement.SetAttribute("tround", normRow.NORM_TIMBER_ROUND.ToString());
						sizeElement.SetAttribute("tplus", normRow.NORM_LENGTH_TOLERANCE_PLUS.ToString());
						sizeElement.SetAttribute("tminus", normRow.NORM_LENGTH_TOLERANCE_MINUS.ToString());
						topProdSizeElement.AppendChild(sizeElement);
						// THICKNESS
						DataCore.QuarotixDBConnection.Open();
						System.Data.Common.DbDataAdapter THda = DataCore.GetThicknessDataAdapter(normRow.NORM_NUMBER);
						THda.Fill(thicknessDS.THICKNESS);
						DataCore.QuarotixDBConnection.Close();
						
						foreach (THICKNESSDataSet.THICKNESSRow thRow in thicknessDS.THICKNESS)
						{
							thicknessElement = xd.CreateElement("thickness", "");
							thicknessElement.SetAttribute("size", thRow.TH_THICKNESS.ToString());
							thicknessElement.SetAttribute("tolplus", thRow.TH_THICKNESS_TOLERANCE_PLUS.ToString());
							thicknessElement.SetAttribute("tolmin", thRow.TH_THICKNESS_TOLERANCE_MINUS.ToString());
							thicknessElement.SetAttribute("wfrom", thRow.TH_WIDTH_FROM.ToString());
							thicknessElement.SetAttribute("wto", thRow.TH_WIDTH_TO.ToString());
							thicknessElement.SetAttribute("wstep", thRow.TH_WIDTH_STEP.ToString());
							thicknessElement.SetAttribute("wt1f", thRow.TH_WIDTH_TOLERANCE1_FROM.ToString());
							thicknessElement.SetAttribute("wt1p", thRow.TH_WIDTH_TOLERANCE1_PLUS.ToString());
							thicknessElement.SetAttribute("wt1m", thRow.TH_WIDTH_TOLERANCE1_MINUS.ToString());
							thicknessElement.SetAttribute("wt2f", thRow.TH_WIDTH_TOLERANCE2_FROM.ToString());
							thicknessElement.SetAttribute("wt2p", thRow.TH_WIDTH_TOLERANCE2_PLUS.ToString());
							thicknessElement.SetAttribute("wt2m", thRow.TH_WIDTH_TOLERANCE2_MINUS.ToString());
							sizeElement.AppendChild(thicknessElement);
						}
						// Without this clear, the next group would also receive the thickness rows
						// of earlier groups, because Fill appends rows to the table.
						thicknessDS.THICKNESS.Clear();
					}
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				DataCore.QuarotixDBConnection.Close();
			}
        }
		#endregion


	}
}
