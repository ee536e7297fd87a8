using System;
using System.Windows.Forms;

namespace Fenrobex.ZalraNex.Gui
{
	/// <summary>
	/// TextBox of the Quarotix forms; casting it to string gives its text.
	/// </summary>
	public class QuarotixTextBox : TextBox
	{
		private Keys hotKey = Keys.None;

		/// <summary>
		/// Shortcut key of the field, Keys.None for none.
		/// </summary>
		public Keys HotKey
		{
			get { return hotKey; }
			set { hotKey = value; }
		}

		public static explicit operator string(QuarotixTextBox textBox)
		{
			return textBox.Text;
		}
	}
}
