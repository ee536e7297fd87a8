using System;
using System.ComponentModel;
using System.Windows.Forms;

using Fenrobex.ZalraNex.Localization;
using Fenrobex.Quarotix.core;

namespace Fenrobex.Quarotix.gui.controls
{
	/// <summary>
	/// Button whose text is taken from the localized resource list
	/// </summary>
	public sealed class QuarotixButton : Button
	{
		private System.ComponentModel.Container components = null;
		private QuarotixButtonLabels labelID;

		public QuarotixButton()
		{
			InitializeComponent();
			if(SystemParams.DesignMode)
			{
				return;
			}
			ResourceTextList = QuarotixButtonLabels.Ok;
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
		}
		#endregion

		/// <summary>
		/// Label of the button; the text is looked up in the resources
		/// </summary>
		public QuarotixButtonLabels ResourceTextList
		{
			get { return labelID; }
			set
			{
				if(SystemParams.DesignMode)
				{
					labelID = value;
					base.Text = value.ToString();
					return;
				}
				ResourceString rs = new ResourceString();
				labelID = value;
				int resourceID = (int)value;
				base.Text = rs[resourceID];
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override string Text
		{
			get { return base.Text; }
			set { }
		}
	}
}
