namespace CALSANEX.XIA.Links.Client.Model
{
	/// <summary>
	/// Represents a processed shortcut status.
	/// </summary>
	public enum ProcessedShortcutStatus
	{
		/// <summary>
		/// The shortcut's status is unknown.
		/// </summary>
		Unknown = 0,
		/// <summary>
		/// The shortcut is available.
		/// </summary>
		Available = 1,
		/// <summary>
		/// A critical error occured while attempting to process the shortcut and details of it could not be obtained.
		/// </summary>
		CriticalError = 2,
		/// <summary>
		/// The shortcut is not enabled.
		/// </summary>
		NotEnabled = 3,
		/// <summary>
		/// The shortcut was not found.
		/// </summary>
		NotFound = 4,
		/// <summary>
		/// The shortcut has an invalid configuration.
		/// </summary>
		InvalidConfiguration = 5,
		/// <summary>
		/// The shortcut is not available while this system is offline.
		/// </summary>
		NotAvailableOffline = 6,
		/// <summary>
		/// The shortcut is not available on this computer.
		/// </summary>
		NotAvailableOnComputer = 7,
		/// <summary>
		/// The shortcut is not available on this network.
		/// </summary>
		NotAvailableOnNetwork = 8,
		/// <summary>
		/// The client architecture requirements for the shortcut were not met.
		/// </summary>
		ClientArchitectureRequirementNotMet = 9,
		/// <summary>
		/// The client requirements for the shortcut were not met.
		/// </summary>
		ClientRequirementsNotMet = 10
	}
}
