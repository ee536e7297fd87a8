/*
 * Adds two designer properties to every WinForms control, a resource text ID and a translation
 * switch, and keeps them per control in two hashtables. Setting a non-empty ID translates the
 * control's text right away and again on each TextChanged, replacing it with the ResourceString
 * entry for that ID. Text is replaced only when the switch is also on and the lookup returns
 * non-null. The indexers give direct access to the same ResourceString.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;

namespace Fenrobex.ZalraNex.Localization
{
	[ProvideProperty("ResourceTextID", typeof(Control))]
	[ProvideProperty("ResourceTranslation", typeof(Control))]
    [ToolboxItemFilter("System.Windows.Forms")]
	public class Translator : System.ComponentModel.Component, IExtenderProvider
	{
		private System.Collections.Hashtable locId;
		private System.Collections.Hashtable resTrans;
		private ResourceString rs;
		private System.ComponentModel.Container components;

		/// <summary>
		/// Adding itself to the designer container means the component is disposed together with
		/// the form.
		/// </summary>
		public Translator(IContainer container)
		{
			container.Add(this);
			InitializeComponent();

			locId = new Hashtable();
			resTrans = new Hashtable();
			rs = new ResourceString();
		}

		public  Translator()
		{
			InitializeComponent();             

			locId = new Hashtable();
			resTrans = new Hashtable();
			rs = new ResourceString();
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


		#region IExtenderProvider Members

		[Description("Resource Text ID (string)"),
		 DefaultValueAttribute((String)null)]
		public virtual string GetResourceTextID(Control ctl)
		{
			return (string)locId[ctl];
		}

		/// <summary>
		/// A null or empty ID removes the entry. The TextChanged handler stays attached but then
		/// finds no ID and does nothing.
		/// </summary>
		public virtual void SetResourceTextID(Control ctl, String resID)
		{
			if ((resID != null) && (resID.Length > 0)) 
			{			
				locId[ctl] = resID;
				// If the translation switch is set after the ID, this first call does nothing, and
				// the text changes only at the next TextChanged.
				doResourceTranslate( ctl );
				// subscribe to
				ctl.TextChanged += new EventHandler(ctl_TextChanged);
			} 
			else 
			{
				locId.Remove(ctl);
			}
		}

		[Description("Provide on resource translations"),
		 DefaultValueAttribute(false)]
		public virtual bool GetResourceTranslation(Control ctl)
		{
			// True only while an entry exists, because entries are stored as true and removed when
			// the switch is turned off.
			return (resTrans[ctl] != null);
		}

		public virtual void SetResourceTranslation(Control ctl, bool doTranslation)
		{
			if (doTranslation) 
			{
				resTrans[ctl] = true;
			} 
			else 
			{
				resTrans.Remove(ctl);
			}
		}

		public virtual bool CanExtend(Object target) 
		{
			return target is Control;
		}
		#endregion

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		private void ctl_TextChanged(object sender, System.EventArgs e)
		{
			doResourceTranslate((Control)sender);
		}

		private void doResourceTranslate(Control ctl)
		{
			Object l = resTrans[ctl];
			if (l == null)
			{
				return;
			}

			if ((bool)l)
			{
				String locID = (String)locId[ctl];

				if ((locID != null) && (locID.Length > 0))
				{
					// A null lookup, meaning no resource for this ID, leaves the control's text
					// unchanged.
					string t = rs[locID];
					if (t != null) 
					{
						ctl.Text = t;
					}
				}
			}
		}

		
		/// <summary>
		/// Get String by String ID (string)
		/// </summary>
		public string this[string stringID]
		{
			// Both indexers forward to ResourceString without caching.
			get{return rs[stringID];}
		}

		/// <summary>
		/// Get String by String ID (int)
		/// </summary>
		public string this[int stringID]
		{
			get{return rs[stringID];}
		}
	}
}
