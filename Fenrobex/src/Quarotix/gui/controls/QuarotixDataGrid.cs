using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Fenrobex.Quarotix.gui.controls
{
	/// <summary>
	/// DataGrid that selects whole rows and stretches its last column over the free width.
	/// </summary>
	public class QuarotixDataGrid : DataGrid
	{
		private System.ComponentModel.Container components = null;

		public QuarotixDataGrid()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Moves the selection and the cursor to the given row
		/// </summary>
		public void MoveCursorTo(int row)
		{
			if(CurrentRowIndex >= 0)
			{
				UnSelect(CurrentRowIndex);
			}
			if(row >= 0)
			{
				Select(row);
				CurrentRowIndex = row;
			}
		}

		private void SelectWholeRow(object sender, System.EventArgs e)
		{
			if(CurrentRowIndex > -1)
			{
				Select(CurrentRowIndex);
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// QuarotixDataGrid
			// 
			this.AllowNavigation = false;
			this.BackgroundColor = System.Drawing.SystemColors.Window;
			this.CaptionVisible = false;
			this.HeaderFont = new System.Drawing.Font("Comic Sans MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.RowHeadersVisible = false;
			this.RowHeaderWidth = 15;
			this.Resize += new System.EventHandler(this.QuarotixDataGrid_Resize);
			this.DataSourceChanged += new System.EventHandler(this.QuarotixDataGrid_Resize);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.QuarotixDataGrid_Paint);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion

		private void QuarotixDataGrid_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			SelectWholeRow(sender, e);
		}

		private void QuarotixDataGrid_Resize(object sender, System.EventArgs e)
		{
			if(TableStyles.Count == 0)
			{
				return;
			}
			int columnCount = TableStyles[0].GridColumnStyles.Count;
			if(columnCount == 0)
			{
				return;
			}
			DataGridColumnStyle lastColumn = TableStyles[0].GridColumnStyles[columnCount - 1];
			int scrollBarWidth = (this.Height < preferedHeight) ? SystemInformation.VerticalScrollBarWidth : 0;
			lastColumn.Width = this.ClientSize.Width - preferedWidth + lastColumn.Width - scrollBarWidth;
		}

		/// <summary>
		/// Height needed to show the headers and all rows
		/// </summary>
		protected int preferedHeight
		{
			get
			{
				int height = 0;
				if(TableStyles.Count == 0)
				{
					return 0;
				}
				if(TableStyles[0].ColumnHeadersVisible)
				{
					height += TableStyles[0].HeaderFont.Height + 13;
				}
				if(this.BindingContext != null && DataSource != null)
				{
					CurrencyManager cm = (CurrencyManager)this.BindingContext[DataSource];
					int rowCount = 0;
					if(DataSource.GetType() == typeof(DataView))
					{
						DataView dv = (DataView)DataSource;
						if(dv.Table.Rows.Count != 0)
						{
							rowCount = dv.Count;
						}
					}
					else if(DataSource is DataTable)
					{
						rowCount = ((DataTable)DataSource).Rows.Count;
					}
					else if(DataSource is DataSet)
					{
						DataSet ds = (DataSet)DataSource;
						if(ds.Tables[0].Rows.Count != 0)
						{
							rowCount = ds.Tables[0].Rows.Count;
						}
					}
					height += rowCount * TableStyles[0].PreferredRowHeight;
				}
				return height;
			}
		}

		/// <summary>
		/// Width needed to show the row headers and all columns
		/// </summary>
		protected int preferedWidth
		{
			get
			{
				int width = SystemInformation.Border3DSize.Width * 2;
				if(TableStyles[0].RowHeadersVisible)
				{
					width += TableStyles[0].RowHeaderWidth;
				}
				foreach(DataGridColumnStyle column in TableStyles[0].GridColumnStyles)
				{
					width += column.Width;
				}
				return width;
			}
		}
	}
}
