namespace CALSANEX.XIA.Links.Client.Model
{
	/// <summary>
	/// Represents a shortcut elevation mode.
	/// </summary>
	public enum ProcessedShortcutElevationMode
	{
		/// <summary>
		/// Current user.
		/// </summary>
		CurrentUser = 0,
		/// <summary>
		/// Run as administrator.
		/// </summary>
		RunAsAdministrator = 1,
		/// <summary>
		/// Run as user.
		/// </summary>
		RunAsUser = 2
	}
}
