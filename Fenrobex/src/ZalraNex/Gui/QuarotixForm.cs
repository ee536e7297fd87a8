/*
 * Gives derived forms a way to set control captions from a localized string table by numeric ID,
 * using the ResourceString created in the constructor. The constructor also hooks KeyPress, so a
 * Ctrl+F keystroke fills a DebugForm with the form name, the assembly's simple name, the sending
 * control, its type and its bindings, then shows it modally. DeleteAllBindings walks a control
 * tree and clears the bindings at every level.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using Fenrobex.ZalraNex.Localization;

namespace Fenrobex.ZalraNex.Gui
{
	/// <summary>
	/// wrapper for the form class
	/// for internationalization
	/// </summary>
	public class QuarotixForm : Form
	{
		private Fenrobex.ZalraNex.Localization.ResourceString rs;
		private System.ComponentModel.Container components = null;

	
        public QuarotixForm() {
            InitializeComponent();
            rs = new ResourceString();

            this.KeyPress += new KeyPressEventHandler(QuarotixForm_KeyPress);
 			this.ControlAdded += new ControlEventHandler(control_added);
		}


        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public override string Text {
            get {
                return base.Text;
            }
            set {
                base.Text = value;
            }
        }

		private void InitializeComponent()
		{
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 271);
			this.Name = "QuarotixForm";
		}

        /// <summary>
        /// Any control works, since only its Text is set, from the rs indexer for the given ID.
        /// </summary>
        protected void setLocalizedString(Control c, int StringID)
        {
            c.Text = rs[StringID];
        }
        // for debugging reasons
        private void QuarotixForm_KeyPress(object sender, KeyPressEventArgs e) {
            // Ctrl+F arrives as character code 6, so only that combination opens the dialog.
            if (e.KeyChar == 6) {
                DebugForm df = new DebugForm();

                // type 
                df.FormType.Text = this.Name.ToString();

                // Assembly.ToString gives the full name with comma-separated parts, so element 0
                // is the simple name before the first comma.
                string[] nameParts = (string.Join("/t", this.GetType().Assembly.ToString())).Split(',');
                
                df.declaredIn.Text = nameParts[0];

                


                // The cast assumes the event sender is a Control, which holds for the form itself.
                Control cc = (Control)sender;
                
                df.currentControl.Text= cc.Name;

                df.controlType.Text = cc.GetType().ToString();

                df.binding.Text = "";

                if (cc.DataBindings.Count != 0) {
                
                    foreach (Binding o in cc.DataBindings) {
                        df.binding.Text = df.binding.Text + o.PropertyName + " = " + 
                            o.BindingMemberInfo.BindingMember.ToString() + "\r\n";                    
                    }
                } 

                df.ShowDialog();
                df.Dispose();

                // Marking it handled stops the control from processing the keystroke after the
                // dialog closes.
                e.Handled = true;
            }
        }

        private void control_added(Object sender, ControlEventArgs e) {
		}


        /// <summary>
        /// Calls to this method are compiled out of builds that do not define DEBUG.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG")]
        private void hook_Control(Control c) {
            c.KeyPress += new KeyPressEventHandler(this.QuarotixForm_KeyPress);
            IEnumerator enumerator = c.Controls.GetEnumerator();

            while (enumerator.MoveNext()) {
                Control child = (Control)enumerator.Current;
            }
        }



        /// <summary>
        /// Clears the parent's bindings first, then recurses depth-first into every child.
        /// </summary>
        public void DeleteAllBindings(Control c) {
			c.DataBindings.Clear();
			foreach(Control childC in c.Controls)
			{
				DeleteAllBindings(childC);
			}
		}
	}


}
