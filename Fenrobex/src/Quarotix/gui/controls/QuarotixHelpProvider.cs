using System;
using System.Windows.Forms;

namespace Fenrobex.Quarotix.gui.controls
{
	/// <summary>
	/// Help provider of the Quarotix forms; opens the help file set in HelpNamespace on F1.
	/// </summary>
	public class QuarotixHelpProvider : HelpProvider
	{
	}
}
