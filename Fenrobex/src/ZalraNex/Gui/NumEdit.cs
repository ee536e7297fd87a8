using System;
using System.Globalization;
using System.Windows.Forms;

namespace Fenrobex.ZalraNex.Gui
{
	/// <summary>
	/// QuarotixTextBox for a number: it takes only digits, for Decimal also the decimal separator
	/// of the current culture. Casting it to int or double reads its text; empty text gives 0, text
	/// that is no such number throws InvalidCastException.
	/// </summary>
	public class NumEdit : QuarotixTextBox
	{
		public enum NumEditType
		{
			Integer,
			Decimal
		}

		private NumEditType inputType = NumEditType.Integer;

		public NumEditType InputType
		{
			get { return inputType; }
			set { inputType = value; }
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			string separator = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
			if(!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar)
				&& !(inputType == NumEditType.Decimal && separator.IndexOf(e.KeyChar) >= 0))
			{
				e.Handled = true;
			}
			base.OnKeyPress(e);
		}

		public static explicit operator int(NumEdit numEdit)
		{
			if(numEdit.Text.Trim().Length == 0) return 0;
			try
			{
				return int.Parse(numEdit.Text);
			}
			catch(FormatException)
			{
				throw new InvalidCastException(numEdit.Text);
			}
		}

		public static explicit operator double(NumEdit numEdit)
		{
			if(numEdit.Text.Trim().Length == 0) return 0;
			try
			{
				return double.Parse(numEdit.Text);
			}
			catch(FormatException)
			{
				throw new InvalidCastException(numEdit.Text);
			}
		}
	}
}
