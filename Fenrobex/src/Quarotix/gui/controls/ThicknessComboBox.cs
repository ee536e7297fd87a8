/*
 * A drop-down-only combo box that lists timber thicknesses for one norm and derives width choices
 * for a companion combo box. LoadData reads the preferred-thickness setting, fills the list and a
 * backing string collection from the database, and preselects an entry. FilterItems rebuilds the
 * visible list from that collection. FillWidthComboBox turns the selected thickness and the
 * NormativeWidth loaded alongside it into width steps. LoadData has to run first: before it,
 * FilterItems does nothing and FillWidthComboBox only clears the target.
 */
namespace Fenrobex.Quarotix.gui.controls
{

	using System;
	using System.Collections.Specialized;
	using System.ComponentModel;
	using System.Data.Common;
	using System.Diagnostics;
	using System.Windows.Forms;
	using Fenrobex.Quarotix.core;
	using Fenrobex.Quarotix.data;
	using Fenrobex.Quarotix.woodbase;

	public sealed class ThicknessComboBox : ComboBox
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Holds the full unfiltered list, so FilterItems can restore entries that an earlier,
		/// tighter limit removed.
		/// </summary>
		private StringCollection thicknesses = null;
		private NormativeWidth nWidth = null;
		private string normative = null;

		public ThicknessComboBox()
		{
			InitializeComponent();
			#region designer support code
			if( SystemParams.DesignMode )
			{
			}
			#endregion
		}

		/// <summary>
		/// A maxThickness of 0 means no limit. For example, with 19, 25 and 32 and a limit of 25,
		/// only 19 and 25 remain. The earlier text is reselected if it is still listed; otherwise
		/// the first item is selected.
		/// </summary>
		public void FilterItems(int maxThickness)
		{
			if(thicknesses == null)
			{
				return;
			}

			this.BeginUpdate();

			// Read before Clear, because clearing the items drops the current selection.
			string selectedItem = this.Text;
			Items.Clear();
			decimal thickness;
			foreach (string s in thicknesses)
			{
				thickness = decimal.Parse(s);
				if (maxThickness == 0 || (thickness <= (decimal)maxThickness))
				{
					Items.Add(s);
				}
			}
            {
                int index = FindStringExact(selectedItem);
                if (index >= 0)
                {
                    this.SelectedIndex = index;
                }
                else if (Items.Count != 0)
                {
                    this.SelectedIndex = 0;
                }
                this.EndUpdate();
            }
		}

		public void LoadData(string normNum)
		{
            int thDefault = 0;
            try
            {

                SystemParameters dbParams = new SystemParameters();

                // A missing setting is stored as "0" and read back, so the parse below always sees
                // a value. Text that fails to parse is also reset to "0".
                string defThStr = dbParams[Fenrobex.CutLog.Properties.ResourceDBSettings.PreferedTimberThickness];
                if (defThStr == null)
                {
                    dbParams[Fenrobex.CutLog.Properties.ResourceDBSettings.PreferedTimberThickness] = "0";
                }
                defThStr = dbParams[Fenrobex.CutLog.Properties.ResourceDBSettings.PreferedTimberThickness];
                try
                {
                    thDefault = int.Parse(defThStr);
                }
                catch (FormatException)
                {
                    dbParams[Fenrobex.CutLog.Properties.ResourceDBSettings.PreferedTimberThickness] = "0";
                    thDefault = 0;
                }


                BeginUpdate();
                nWidth = new NormativeWidth(normNum);
                Items.Clear();
                // The finally block closes the connection again if loading fails, and it also
                // matches BeginUpdate with EndUpdate.
                DataCore.QuarotixDBConnection.Open();
                DbDataAdapter sqlAdapter = DataCore.GetThicknessDataAdapter(normNum);

                THICKNESSDataSet ds = new THICKNESSDataSet();

                sqlAdapter.Fill(ds.THICKNESS);

                DataCore.QuarotixDBConnection.Close();
                if (thicknesses != null)
                {
                    thicknesses.Clear();
                }
                else
                {
                    thicknesses = new StringCollection();
                }

                foreach (THICKNESSDataSet.THICKNESSRow r in ds.THICKNESS)
                {
                    Items.Add(r.TH_THICKNESS.ToString());
                    thicknesses.Add(r.TH_THICKNESS.ToString());
                }

                #region default selection

                // A default of 0 means there is no preference, so the first item is selected.
                if (Items.Count > 0 && thDefault == 0)
                {
                    // if there were items in the combobox
                    // then put default selection to the first item
                    this.SelectedIndex = 0;
                }
                else if (Items.Count > 0)
                {
                    // The preference is matched as exact text. For example, a preference of 25
                    // selects "25" if it is listed; otherwise the first item is selected.
                    int idx = this.FindStringExact(thDefault.ToString());
                    try
                    {
                        if (idx >= 0)
                        {
                            this.SelectedIndex = idx;
                        }
                        else
                        {
                            this.SelectedIndex = 0;
                        }
                    }
                    catch
                    {
                    }
                }
                #endregion
                // Set only after a load succeeds, and used here only in the debug output.
                normative = normNum;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                DataCore.QuarotixDBConnection.Close();
                EndUpdate();
            }
        }

		public NormativeWidth Norm_Width
		{
			get{ return nWidth; }
		}

		[
		DesignOnly( false )
		]
		public int THICKNESS
		{
			get
			{
				try
				{
					// Text such as "22.5", or empty text, fails int.Parse and yields 0.
					return int.Parse( Text );
				}
				catch( FormatException )
				{
					return 0;
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		public void FillWidthComboBox( ComboBox cb )
		{
			if( cb == null )	return;
			cb.Items.Clear();
			
			if( Items.Count != 0 )
			{
				int thick = THICKNESS;

				// Widths run from 'from' to 'to' inclusive. For example, 100 to 150 with a step of
				// 25 gives 100, 125 and 150. A step of zero returns before the loop, which would
				// otherwise never advance.
				int from = Norm_Width.GetWidthFrom( thick ); 
				int to = Norm_Width.GetWidthTo( thick );    
				int step = Norm_Width.GetWidthStep(thick);     
				Debug.WriteLine("ThicknessCB.FillWidth() norm " + normative + ", th " + thick + ", W " + from + " : " + step + " : " + to);
				if( step == 0 ) return;
				for( int i = from ; i <= to; i += step )
				{
					cb.Items.Add( i.ToString() );
				}
				cb.SelectedIndex = 0;
			}
		}
		#region Designer support
		/// <summary>
		/// DropDownList limits the text to listed entries, which is the text that THICKNESS parses.
		/// </summary>
		private void InitializeComponent()
		{
			this.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		}
		#endregion

	}
}
