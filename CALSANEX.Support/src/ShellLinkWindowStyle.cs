namespace CALSANEX.Support
{
	/// <summary>
	/// Represents the available Show Window styles of a shell link.
	/// </summary>
	public enum ShellLinkWindowStyle
	{
		/// <summary>
		/// Starts as normal.
		/// </summary>
		Normal = 1,

		/// <summary>
		/// Starts maximized.
		/// </summary>
		Maximized = 3,

		/// <summary>
		/// Starts minimized.
		/// </summary>
		Minimized = 7
	}
}
