/*
 * A drop-down-list combo box that loads the NORMATIVES table when it is built. Each row adds its
 * NORM_NUMBER as an item, its NORM_DESC to a parallel string collection, and a NormativeLength
 * keyed by that number to a hashtable. The selected item's text picks Norm_Length, and its index
 * picks Norm_Desc. FillLengthComboBox turns the selected norm's timber range into a list of
 * lengths in another combo box. Loading is skipped in design mode, so the designer never opens the
 * database.
 */
using System;
using System.Data.Common;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;

namespace Fenrobex.Quarotix.gui.controls
{
  public sealed class NormativesComboBox: System.Windows.Forms.ComboBox
	{
    #region Declaration
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ToolTip toolTip1;
    private Fenrobex.Quarotix.data.NORMATIVESDataSet ds;
    /// <summary>
    /// Descriptions are kept in the same order as Items, so index i in both refers to the same row.
    /// </summary>
    private StringCollection descriptions;
    /// <summary>
    /// Maps NORM_NUMBER to its NormativeLength. Hashtable.Add throws on a repeated key, so norm
    /// numbers must be unique among the loaded rows.
    /// </summary>
    private System.Collections.Hashtable lengths;
    private bool toolTips = false;
    #endregion

    public NormativesComboBox()
		{
      InitializeComponent();
      if (Fenrobex.Quarotix.core.SystemParams.DesignMode) return;
      this.loadData();      
		}

    private void loadData()
    {
      try
      {
        this.ds = new Fenrobex.Quarotix.data.NORMATIVESDataSet();
        this.descriptions = new StringCollection();

        data.DataCore.QuarotixDBConnection.Open();
        DbDataAdapter myDataAdapter = data.DataCore.GetNormativesDataAdapter();
        myDataAdapter.Fill(this.ds.NORMATIVES);
        data.DataCore.QuarotixDBConnection.Close();

        this.Text = null;
        if (this.lengths != null)
          this.lengths.Clear();
        else
          this.lengths = new System.Collections.Hashtable();
          
        string normNumber;
        woodbase.NormativeLength normLength;
        foreach (Fenrobex.Quarotix.data.NORMATIVESDataSet.NORMATIVESRow r in ds.NORMATIVES)
        {
          this.descriptions.Add(r.NORM_DESC);                    
          normNumber = r.NORM_NUMBER;
          this.Items.Add(normNumber);
          normLength = new Fenrobex.Quarotix.woodbase.NormativeLength(r.NORM_TIMBER_FROM, r.NORM_TIMBER_TO, r.NORM_TIMBER_ROUND, r.NORM_LENGTH_TOLERANCE_PLUS, r.NORM_LENGTH_TOLERANCE_MINUS);
          lengths.Add(normNumber, normLength);
        }

        // Index 0 is selected when a row was loaded, which raises SelectedIndexChanged.
        if (this.Items.Count > 0) this.SelectedIndex = 0;
        if (this.toolTips && this.SelectedIndex >= 0)
          toolTip1.SetToolTip(this, this.Norm_Desc);
      }
      catch(Exception e)
      {
        throw e;
      }
      finally
      {
        data.DataCore.QuarotixDBConnection.Close();
      }
    }

    #region Public members
    [Description("Get object with length definition for this normative")] 
    [DesignOnly(false)] public woodbase.NormativeLength Norm_Length
    {
      get
      {
        // Looks up by the displayed text; when nothing is selected the Hashtable returns null.
        return (woodbase.NormativeLength)lengths[this.Norm_Number];
      }
    }

    [DesignOnly(false)] public string Norm_Number
    {
      get {return this.Text;}
    }

    [DesignOnly(false)] public string Norm_Desc
    {
      // Relies on SelectedIndex; with no selection, index -1 is out of range for the collection.
      get {return this.descriptions[this.SelectedIndex];}
    }
    #endregion

    #region ToolKit Generate Code
     protected override void Dispose( bool disposing )
      {
       if( disposing )
         {
          if (this.components != null) 
             {
              this.components.Dispose();
             }
         }
      base.Dispose( disposing );
      }
      
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.SelectedIndexChanged += new System.EventHandler(this.NormativesComboBox_SelectedIndexChanged);
    }
    #endregion

    private void NormativesComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if (this.toolTips)
        toolTip1.SetToolTip(this, this.Norm_Desc);
    }

    #region Public Interface
    /// <summary>
    /// Only affects later refreshes of the tooltip. Since loading runs in the constructor while
    /// this is still false, a tooltip appears only after the next selection change.
    /// </summary>
    [Description("Show tooltips - description of norm")] public bool ShowToolTips
    {
      get {return this.toolTips;}
      set {this.toolTips = value;}
    }

    /// <summary>
    /// Clears cb first, so an invalid range leaves it empty, and a null cb is ignored. It then
    /// steps from FROM to TO in ROUND increments, including TO when the step lands on it: FROM=300,
    /// TO=600, ROUND=100 gives 300, 400, 500, 600. ROUND must be above zero for the loop to end.
    /// </summary>
    public void FillLengthComboBox(ComboBox cb)
    {
      if (cb == null) return;
      cb.Items.Clear();

      try
      {
        // A range where TO equals FROM also counts as invalid and yields an empty list rather than
        // one length.
        if ((this.Norm_Length.NORM_TIMBER_TO - this.Norm_Length.NORM_TIMBER_FROM) <= 0) return;
        for (int length = this.Norm_Length.NORM_TIMBER_FROM ; length <= this.Norm_Length.NORM_TIMBER_TO; length += this.Norm_Length.NORM_TIMBER_ROUND)
        {
          cb.Items.Add(length.ToString());
        }
        if (cb.Items.Count > 0)
          cb.SelectedIndex = 0;
      }
      catch(Exception e)
      {
        throw e;
      }
    }



    #endregion
  }
}
