namespace CALSANEX.XIA.Links.Client.Model
{
	/// <summary>
	/// Represents a processed shortcut icon source.
	/// </summary>
	public enum ProcessedShortcutIconSource
	{
		/// <summary>
		/// Automatic.
		/// </summary>
		Automatic = 0,
		/// <summary>
		/// Unmanaged file.
		/// </summary>
		UnmanagedFile = 1,
		/// <summary>
		/// Custom.
		/// </summary>
		Custom = 2
	}
}
