using System;
using System.ComponentModel;
using System.Data.Common;
using System.Windows.Forms;
using Fenrobex.Quarotix.core;
using Fenrobex.Quarotix.data;

namespace Fenrobex.Quarotix.gui.controls
{
	/// <summary>
	/// Drop-down list of the currency ids in the CURRENCY table; CURRENCY is the chosen id and can
	/// be bound to a currency column.
	/// </summary>
	public sealed class CurrencyComboBox : ComboBox
	{
		public CurrencyComboBox(IContainer container)
		{
			container.Add(this);
			InitializeComponent();
			if (SystemParams.DesignMode)
				return;

			loadData();
		}

		private void loadData()
		{
			CURRENCYDataSet ds = new CURRENCYDataSet();
			DataCore.QuarotixDBConnection.Open();
			DbDataAdapter da = DataCore.GetCurrencyDataAdapter();
			da.Fill(ds.CURRENCY);
			DataCore.QuarotixDBConnection.Close();

			foreach (CURRENCYDataSet.CURRENCYRow row in ds.CURRENCY)
			{
				Items.Add(row.CURR_CURRENCYID);
			}
			if (Items.Count > 0)
				this.SelectedIndex = 0;
		}

		/// <summary>
		/// The chosen currency id; setting an id that is not listed, or null, clears the choice.
		/// </summary>
		[Bindable(true)]
		public string CURRENCY
		{
			get
			{
				return this.Text;
			}
			set
			{
				this.SelectedIndex = FindStringExact(value);
			}
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		}
	}
}
