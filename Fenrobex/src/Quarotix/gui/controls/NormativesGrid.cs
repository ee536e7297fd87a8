using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Fenrobex.Quarotix.gui.controls
{
	/// <summary>
	/// This class serves the purpose of listing the normatives 
	/// tables available in the database. For each table its description
	/// and the type of the normative described are also listed.
	/// </summary>
	public sealed class NormativesGrid : QuarotixDataGrid
	{
		/// <summary>
		/// This dataset contains the contents of the normatives table.
		/// </summary>
		public data.NORMATIVESDataSet NormativeDS;
		/// <summary>
		/// The main data view of the normatives data grid.
		/// </summary>
		public System.Data.DataView DV;

		private System.ComponentModel.Container components = null;
		/// <summary>
		/// The constructor does only the internal initializing job of the class.
		/// </summary>
		public NormativesGrid()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Public method for loading the data into the NormativeDS dataset and
		/// formatting the appering rows and columns
		/// </summary>
		/// <remarks>
		/// Don't remove the call of this function from any class that uses
		/// this data grid since this is the main function that does all the
		/// needed formatting and visual setting operations.
		/// </remarks>
		public void LoadData()
		{
			Fenrobex.ZalraNex.Localization.ResourceString res = new Fenrobex.ZalraNex.Localization.ResourceString();
			data.DataCore.QuarotixDBConnection.Open();
			System.Data.Common.DbDataAdapter adapter = data.DataCore.GetNormativesDataAdapter();
			this.NormativeDS = new data.NORMATIVESDataSet();
			try { adapter.Fill(this.NormativeDS.NORMATIVES); }
			finally { data.DataCore.QuarotixDBConnection.Close(); }
			// made before the styles change, which Mono's DataGrid reports as a data source change
			this.DV = new System.Data.DataView(this.NormativeDS.NORMATIVES);
			this.DV.Sort = "NORM_NUMBER";

			controls.QuarotixDataGridTableStyle tableStyle = new controls.QuarotixDataGridTableStyle();
			tableStyle.MappingName = "NORMATIVES";
			tableStyle.PreferredColumnWidth = 70;

			DataGridFormattableTextBoxColumn numberColumn = new DataGridFormattableTextBoxColumn(0);
			numberColumn.MappingName = "NORM_NUMBER";
			numberColumn.Width = 95;
			numberColumn.HeaderText = res[708];

			DataGridFormattableTextBoxColumn descColumn = new DataGridFormattableTextBoxColumn(1);
			descColumn.MappingName = "NORM_DESC";
			descColumn.Width = 150;
			descColumn.HeaderText = res[709];

			DataGridTextBoxColumn timberFromColumn = new DataGridTextBoxColumn();
			timberFromColumn.MappingName = "NORM_TIMBER_FROM";
			timberFromColumn.Width = 70;
			timberFromColumn.HeaderText = res[721];

			DataGridTextBoxColumn timberRoundColumn = new DataGridTextBoxColumn();
			timberRoundColumn.MappingName = "NORM_TIMBER_ROUND";
			timberRoundColumn.Width = 70;
			timberRoundColumn.HeaderText = res[722];

			tableStyle.GridColumnStyles.Add(numberColumn);
			tableStyle.GridColumnStyles.Add(descColumn);
			tableStyle.GridColumnStyles.Add(timberFromColumn);
			tableStyle.GridColumnStyles.Add(timberRoundColumn);

			this.TableStyles.Clear();
			this.TableStyles.Add(tableStyle);

			this.SetDataBinding(this.DV, "");
			this.ReadOnly = true;

		}
		/// <summary>
		/// Disposes possible remaining resources.
		/// </summary>
		/// <param name="disposing">Boolean value controlling the disposing.</param>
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
		/// DO NOT CHANGE THIS or if you do remember to rebuild the form in visual studio
		/// </summary>
		private void InitializeComponent()
		{ 
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// NormativesDataGrid
			// 
			this.CaptionVisible = false;
			this.DataMember = "";
			this.HeaderFont = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.Location = new System.Drawing.Point(0, 0);
			this.Name = "NormativesDataGrid";
			this.RowHeaderWidth = 15;
			this.Size = new System.Drawing.Size(216, 104);
			this.TabIndex = 0;
			// 
			// NormativesGrid
			// 
			this.Name = "NormativesGrid";
			this.Size = new System.Drawing.Size(216, 104);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
