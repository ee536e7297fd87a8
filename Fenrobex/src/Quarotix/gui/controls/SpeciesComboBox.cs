/*
 * A drop-down-list combo box that, outside design mode, reads every species row from the database
 * when it is constructed and lists each one as "ID - name". Three lookups are built at the same
 * time: an ID list in item order, and ID-keyed dictionaries for the common and Latin names. The
 * selected index picks an ID from that list, and the ID then keys the name lookups. This only
 * works while Items and speciesIDs stay in the same order. When tooltips are on, a change of
 * selection sets the tooltip to the Latin name.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Specialized;
using Fenrobex.Quarotix.data;
using System.Data.Common;
using Fenrobex.Quarotix.core;

namespace Fenrobex.Quarotix.gui.controls
{
	/// <summary>
	/// Dynamic Combox Box for species
	/// </summary>
	public sealed class SpeciesComboBox : ComboBox
	{
		private System.ComponentModel.IContainer components;	
		private SPECIESDataSet ds;
		/// <summary>
		/// List of species ID's
		/// </summary>
		private StringCollection speciesIDs;
		/// <summary>
		/// StringDictionary keys are case-insensitive, so two IDs that differ only in case make Add
		/// throw while loading.
		/// </summary>
		private StringDictionary speciesNames;
		private ToolTip toolTip1;
		private StringDictionary latinNames;
		
		private bool toolTips = false;
		
		public SpeciesComboBox()
		{
			InitializeComponent();
			// Resolve Design Mode Issues
			// http://www.codeproject.com/cs/miscctrl/ResolveDesignModeIssues.asp
			if (SystemParams.DesignMode)
				return;
	
			loadData();
		}

		private void loadData()
		{
			try
			{
				ds = new SPECIESDataSet();
				speciesIDs = new StringCollection();
				speciesNames = new StringDictionary();
			    latinNames = new StringDictionary();
				
				// Load species
				DataCore.QuarotixDBConnection.Open();
				DbDataAdapter da = DataCore.GetSpeciesDataAdapter();

				// If Fill throws, the finally block still closes the connection.
				da.Fill(ds.SPECIES);
				DataCore.QuarotixDBConnection.Close();
				
				// Remove text
				this.Text = null;

				foreach (SPECIESDataSet.SPECIESRow row in ds.SPECIES)
				{
					// For example, ID "A1" with name "Oak" is shown as "A1 - Oak".
					string s = row.SP_ID + " - " + row.SP_NAME;
					speciesIDs.Add(row.SP_ID);
					speciesNames.Add(row.SP_ID, row.SP_NAME);
					latinNames.Add(row.SP_ID, row.SP_LATINNAME);
					Items.Add(s);
				}
				// Setting index 0 raises SelectedIndexChanged. With no rows, SelectedIndex stays
				// -1.
				if (Items.Count > 0) this.SelectedIndex = 0;	

                if (toolTips && SelectedIndex >= 0)
					toolTip1.SetToolTip(this, SpeciesLatinName);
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

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;

			this.SelectedIndexChanged += new System.EventHandler(this.SpeciesComboBox_SelectedIndexChanged);

		}

		[Browsable(false)]
		public string SpeciesID
		{
			get
			{
				// At index -1 the StringCollection indexer throws ArgumentOutOfRangeException.
				return speciesIDs[this.SelectedIndex];
			}
		}

		[Browsable(false)]
		public string SpeciesName
		{
			get
			{ 
				// The name is looked up by ID rather than by index, which depends on speciesIDs
				// matching the Items order.
				return speciesNames[speciesIDs[this.SelectedIndex]];
			}
		}

		[Browsable(false)]
		public string SpeciesLatinName
		{
			get
			{
				return latinNames[speciesIDs[this.SelectedIndex]];
			}
		}

		public bool ShowToolTips
		{
			get
			{
				return toolTips;
			}
			set 
			{
				toolTips = value;
			}
		}

		private void SpeciesComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// This also runs for the selection that loadData makes itself.
			if (toolTips)
				toolTip1.SetToolTip(this, SpeciesLatinName);
		}

	}
}
