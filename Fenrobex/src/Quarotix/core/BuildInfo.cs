namespace Fenrobex.Quarotix.core
{
	/// <summary>
	/// Build number of the program; the update check appends it to PrgInfo.Version.
	/// </summary>
	public class BuildInfo
	{
		public int BuildNumber { get { return 1; } }
	}
}
