/*
 * Read-only grid that lists the ADDITIONS table sorted by size. Outside design mode the
 * constructor loads the data: it fills a new dataset, exposes it through AdditionsDS and shows it
 * through one table style with two columns.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

using Fenrobex.ZalraNex.Localization;
using Fenrobex.Quarotix.gui.controls;
using Fenrobex.Quarotix.data;
using Fenrobex.Quarotix.core;

namespace Fenrobex.Quarotix.gui.core
{
	/// <summary>
	/// Summary description for AdditionsGrid.
	/// </summary>
	public sealed class AdditionsGrid : QuarotixDataGrid
	{
		private System.ComponentModel.Container components = null;
		public ADDITIONSDataSet AdditionsDS;
		public AdditionsGrid()
		{
			InitializeComponent();
			if(!SystemParams.DesignMode)
			{
				LoadData();
			}
		}
		private void LoadData()
		{
			ResourceString rs = new ResourceString();
			// The connection is opened before the try, so the finally block closes it whether or
			// not Fill succeeds.
			DataCore.QuarotixDBConnection.Open();
			DbDataAdapter dbadaptadditions = DataCore.GetAdditionsDataAdapter();
			AdditionsDS = new ADDITIONSDataSet();
			try { dbadaptadditions.Fill(AdditionsDS.ADDITIONS); }
			finally { DataCore.QuarotixDBConnection.Close(); }

			QuarotixDataGridTableStyle additionTable = new QuarotixDataGridTableStyle();
			additionTable. MappingName = "ADDITIONS";
			additionTable.PreferredColumnWidth = 30;

			DataGridTextBoxColumn add_size = new DataGridTextBoxColumn();
			add_size.MappingName = "ADD_SIZE";
			add_size.Width = 90;
			DataGridTextBoxColumn add_add = new DataGridTextBoxColumn();
			add_add.MappingName = "ADD_ADDITION";
			add_add.Width = 30;

			add_size.HeaderText = rs[710];
			add_add.HeaderText = rs[711];

			additionTable.GridColumnStyles.Add(add_size);
			additionTable.GridColumnStyles.Add(add_add);

			// Clearing first leaves exactly one style, and the base grid's width and height logic
			// reads it as TableStyles[0].
			TableStyles.Clear();
			TableStyles.Add(additionTable);
			DataView addDV = new DataView(AdditionsDS.ADDITIONS);
			addDV.Sort = "ADD_SIZE";
			// Binding raises DataSourceChanged, and the base grid handles it by resizing the last
			// column, ADD_ADDITION, so the columns fill the client width.
			SetDataBinding(addDV, "");
			this.ReadOnly = true;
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

	 #region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// AdditionsDataGrid
			// 
			this.CaptionVisible = false;
			this.DataMember = "";
			this.HeaderFont = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.Location = new System.Drawing.Point(0, 0);
			this.Name = "AdditionsDataGrid";
			this.RowHeaderWidth = 15;
			this.Size = new System.Drawing.Size(192, 120);
			this.TabIndex = 0;
			this.Name = "AdditionsGrid";
			this.Size = new System.Drawing.Size(192, 120);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
