using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fenrobex.Quarotix.gui.controls
{
	/// <summary>
	/// What a SetCellFormat handler gets for one cell: the row and the grid to look at, and the
	/// font and brushes to draw it with. Setting any of them turns UseBaseClassDrawing off, so the
	/// column draws the cell itself with the handler's choice.
	/// </summary>
	public class DataGridFormatCellEventArgs : EventArgs
	{
		private int row;
		private DataGrid dataGrid;
		private Font textFont;
		private Brush backBrush;
		private Brush foreBrush;
		private bool useBaseClassDrawing = true;

		public DataGridFormatCellEventArgs(int row, int col, Font font, Brush backBrush, Brush foreBrush, object cellValue, DataGrid dataGrid)
		{
			this.row = row;
			this.textFont = font;
			this.backBrush = backBrush;
			this.foreBrush = foreBrush;
			this.dataGrid = dataGrid;
		}

		public int Row
		{
			get { return row; }
		}

		public DataGrid DataGrid
		{
			get { return dataGrid; }
		}

		public Font TextFont
		{
			get { return textFont; }
			set { textFont = value; useBaseClassDrawing = false; }
		}

		public Brush BackBrush
		{
			get { return backBrush; }
			set { backBrush = value; useBaseClassDrawing = false; }
		}

		public Brush ForeBrush
		{
			get { return foreBrush; }
			set { foreBrush = value; useBaseClassDrawing = false; }
		}

		public bool UseBaseClassDrawing
		{
			get { return useBaseClassDrawing; }
			set { useBaseClassDrawing = value; }
		}
	}
}
