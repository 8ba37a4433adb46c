namespace CALSANEX.Support
{
	/// <summary>
	/// Represents the well known identifiers for events records stored in the event log.
	/// </summary>
	/// <remarks>Event Identifier ranges are allocated as follows:
	/// 0 - 99 Reserved for task problems and generic service faults
	/// 100 - 999 Utility error codes
	/// 1000 - 1999 Service installation / misc issues
	/// 2000 - 2999 Middleware problems
	///  3000 - 3999 Host connection issues
	/// 4000 - 4999 Database connection issues
	/// </remarks>
	public enum WellKnownEventLogIdentifiers
	{
		/// <summary>
		/// Service startup notification.
		/// </summary>
		Startup = 1000,

		/// <summary>
		/// Setup trace file could not be initialized.
		/// </summary>
		SetupTraceFailed,

		/// <summary>
		/// Service could not be started because could not obtain sufficient permissions to do is work.
		/// </summary>
		AccessDenied,

		/// <summary>
		/// General information event relating to the Service Manager.
		/// </summary>
		ServiceManagement,

		/// <summary>
		/// The scanning agent failed to start successfully.
		/// </summary>
		HostStartupFailed,

		/// <summary>
		/// Could not assign new work to a scanning agent.
		/// </summary>
		AssignWorkFailed,

		/// <summary>
		/// Something occurred while scanning a profile for hosts.
		/// </summary>
		ScanProfileFailed,

		/// <summary>
		/// Something occurred while scanning a host.
		/// </summary>
		ScanHostFailed
	}
}
