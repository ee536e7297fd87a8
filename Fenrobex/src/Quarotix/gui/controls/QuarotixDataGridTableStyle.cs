using System;
using System.Windows.Forms;

namespace Fenrobex.Quarotix.gui.controls
{
	/// <summary>
	/// Table style of the Quarotix grids. A grid shows the row headers of its table style, not its
	/// own, so the style hides them as the grids do.
	/// </summary>
	public class QuarotixDataGridTableStyle : DataGridTableStyle
	{
		public QuarotixDataGridTableStyle()
		{
			InitializeComponent();
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.RowHeadersVisible = false;
		}
		#endregion
	}
}
