namespace Fenrobex.Quarotix.core
{
	/// <summary>
	/// Licence type of current database.
	/// </summary>
	public enum LicenseType
	{
		/// <summary>
		/// Like DEMO only with some of the features disabled.
		/// </summary>
		trial = 101,
		/// <summary>
		/// Free version.
		/// </summary>
		demo = 223,
		/// <summary>
		/// Full licence.
		/// </summary>
		full = 283,
		/// <summary>
		/// Discount for educational purposes.
		/// </summary>
		academic = 229,
		/// <summary>
		/// The information about the releasing date of the full version.
		/// </summary>
		relDate = 328,
		fullTL = 873,
		versionLic = 545,
		/// <summary>
		/// Full licence for a limited evaluation period.
		/// </summary>
		evaluation = 331,
		/// <summary>
		/// Full licence with a maintenance contract.
		/// </summary>
		maintenance = 457,
		/// <summary>
		/// Full licence of a spare installation.
		/// </summary>
		spare = 619
	}
}

namespace Fenrobex.Quarotix.gui.controls
{
	/// <summary>
	/// Labels for Control buttons.
	/// </summary>
	public enum QuarotixButtonLabels
	{
		None = 0,
		/// <summary>Cancel</summary>
		Cancel = 500,
		/// <summary>Add</summary>
		Add = 501,
		/// <summary>Delete</summary>
		Delete = 502,
		/// <summary>Save</summary>
		Save = 503,
		/// <summary>Quit</summary>
		Quit = 504,
		/// <summary>Thickness/Width</summary>
		Thickness_Width = 505,
		/// <summary>Length</summary>
		Length = 506,
		/// <summary>Ok</summary>
		Ok = 507
	}

	/// <summary>
	/// Handler for formatting a grid cell.
	/// </summary>
	public delegate void FormatCellEventHandler(object sender, DataGridFormatCellEventArgs e);
}

namespace Fenrobex.ZalraNex.Security
{
	/// <summary>
	/// Store where the registry are saved for example MachineStore and User Store
	/// </summary>
	public enum Store
	{
		/// <summary>
		/// Registry is saved in the specified location.
		/// </summary>
		MachineStore = 1,

		/// <summary>
		/// Registry is loaded and saved from UserStore.
		/// </summary>
		UserStore = 2
	}
}
