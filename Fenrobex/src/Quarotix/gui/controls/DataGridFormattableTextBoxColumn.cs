/*
 * Paints each cell of a DataGrid text column with per-cell colours and fonts chosen by a handler,
 * without changing the bound data. Every Paint raises SetCellFormat with the row, the column index
 * given to the constructor, the cell value and the grid's default font and brushes. The handler's
 * answer decides between normal drawing and a custom fill plus text. Edit is overridden to do
 * nothing, so cells never open an editor.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Fenrobex.Quarotix.gui.controls
{
	/// <summary>
	/// extends the DataGridTextBoxColumn.
	/// can be used to format individual cells NOT editing the underlying datatable
	/// </summary>
	public class DataGridFormattableTextBoxColumn : DataGridTextBoxColumn
	{
		/// <summary>
		/// Raised once per painted cell, before anything is drawn, so a handler can change the
		/// brushes, the font or UseBaseClassDrawing.
		/// </summary>
		public event FormatCellEventHandler SetCellFormat;
		/// <summary>
		/// Column index reported to handlers; it is only stored from the constructor and never read
		/// back from the grid.
		/// </summary>
		int _col;
		/// <summary>
		/// ctor
		/// </summary>
		public DataGridFormattableTextBoxColumn(int col)
		{
			_col = col;
		}

		/// <summary>
		/// hijack the Paint method to add some drawing if wanted
		/// </summary> 
		protected override void Paint(Graphics g, Rectangle bounds,
			CurrencyManager source, int rowNum, Brush backBrush,
			Brush foreBrush, bool alignToRight) 
		{
			// After painting, any TextFont other than the grid's own font is disposed, so a
			// handler that swaps the font must hand over a new instance it does not reuse.
			DataGridFormatCellEventArgs args = new DataGridFormatCellEventArgs(rowNum, 
				_col,
				this.DataGridTableStyle.DataGrid.Font, 
				backBrush, 
				foreBrush,this.GetColumnValueAtRow(source, rowNum), this.DataGridTableStyle.DataGrid);
			
			// fire the event
			if(this.SetCellFormat != null)
				this.SetCellFormat(this, args);

			// do we need to call the base drawing
			if(args.UseBaseClassDrawing)
				base.Paint(g, bounds, source, rowNum, backBrush, foreBrush, alignToRight);
			else
			{
				// draw the rectangle in the color that we want
				g.FillRectangle(args.BackBrush, bounds );
				// draw the text in it too
				g.DrawString(this.GetColumnValueAtRow(source, rowNum).ToString(), 
					args.TextFont, 
					args.ForeBrush, 
					bounds.X, bounds.Y);
			}
			// dispose the font
			if(args.TextFont != this.DataGridTableStyle.DataGrid.Font)
				args.TextFont.Dispose();
		}

		/// <summary>
		/// it's a read only grid
		/// </summary> 
		protected override void Edit(System.Windows.Forms.CurrencyManager source, int rowNum, System.Drawing.Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible) 
		{
		}
	}
}
