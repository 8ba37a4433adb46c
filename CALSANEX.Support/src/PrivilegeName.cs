namespace CALSANEX.Support
{
	/// <summary>
	/// Represents the name of a user right that is defined on an operating system.
	/// </summary>
	public enum PrivilegeName
	{
		/// <summary>
		/// Required to assign the primary token of a process.
		/// </summary>
		SeAssignPrimaryTokenPrivilege,

		/// <summary>
		/// Required to generate audit-log entries.
		/// </summary>
		SeAuditPrivilege,

		/// <summary>
		/// Required to perform backup operations.
		/// </summary>
		SeBackupPrivilege,

		/// <summary>
		/// Required to receive notifications of changes to files or directories.
		/// </summary>
		SeChangeNotifyPrivilege,

		/// <summary>
		/// Required to create named file mapping objects in the global namespace during Terminal Services sessions.
		/// </summary>
		SeCreateGlobalPrivilege,

		/// <summary>
		/// Required to create a paging file.
		/// </summary>
		SeCreatePagefilePrivilege,

		/// <summary>
		/// Required to create a permanent object.
		/// </summary>
		SeCreatePermanentPrivilege,

		/// <summary>
		/// Required to create symbolic links.
		/// </summary>
		SeCreateSymbolicLinkPrivilege,

		/// <summary>
		/// Required to create a primary token.
		/// </summary>
		SeCreateTokenPrivilege,

		/// <summary>
		/// Required to debug and adjust the memory of a process owned by another account.
		/// </summary>
		SeDebugPrivilege,

		/// <summary>
		/// Required to mark user and computer accounts as trusted for delegation.
		/// </summary>
		SeEnableDelegationPrivilege,

		/// <summary>
		/// Required to impersonate.
		/// </summary>
		SeImpersonatePrivilege,

		/// <summary>
		/// Required to increase the base priority of a process.
		/// </summary>
		SeIncreaseBasePriorityPrivilege,

		/// <summary>
		/// Required to increase the quota assigned to a process.
		/// </summary>
		SeIncreaseQuotaPrivilege,

		/// <summary>
		/// Required to increase the working set of a process.
		/// </summary>
		SeIncreaseWorkingSetPrivilege,

		/// <summary>
		/// Required to load or unload a device driver.
		/// </summary>
		SeLoadDriverPrivilege,

		/// <summary>
		/// Required to lock physical pages in memory.
		/// </summary>
		SeLockMemoryPrivilege,

		/// <summary>
		/// Required to create a computer account.
		/// </summary>
		SeMachineAccountPrivilege,

		/// <summary>
		/// Required to perform enable volume management privileges.
		/// </summary>
		SeManageVolumePrivilege,

		/// <summary>
		/// Required to gather profiling information for a single process.
		/// </summary>
		SeProfileSingleProcessPrivilege,

		/// <summary>
		/// Required to modify the mandatory integrity level of an object.
		/// </summary>
		SeRelabelPrivilege,

		/// <summary>
		/// Required to shut down a system using a network request.
		/// </summary>
		SeRemoteShutdownPrivilege,

		/// <summary>
		/// Required to perform restore operations.
		/// </summary>
		SeRestorePrivilege,

		/// <summary>
		/// Required to perform a number of security-related functions, such as controlling and viewing audit messages.
		/// </summary>
		SeSecurityPrivilege,

		/// <summary>
		/// Required to shut down a local system.
		/// </summary>
		SeShutdownPrivilege,

		/// <summary>
		/// This privilege is not in use, and this value is to be used by the operating system internally.
		/// </summary>
		SeSyncAgentPrivilege,

		/// <summary>
		/// Required to modify the firmware environment values.
		/// </summary>
		SeSystemEnvironmentPrivilege,

		/// <summary>
		/// Required to gather profiling information for the entire system.
		/// </summary>
		SeSystemProfilePrivilege,

		/// <summary>
		/// Required to modify the system time.
		/// </summary>
		SeSystemtimePrivilege,

		/// <summary>
		/// Required to take ownership of an object without being granted discretionary access.
		/// </summary>
		SeTakeOwnershipPrivilege,

		/// <summary>
		/// Required to act as part of the operating system.
		/// </summary>
		SeTcbPrivilege,

		/// <summary>
		/// Required to adjust the time zone associated with the computer's internal clock.
		/// </summary>
		SeTimeZonePrivilege,

		/// <summary>
		/// Required to access Credential Manager as a trusted caller.
		/// </summary>
		SeTrustedCredManAccessPrivilege,

		/// <summary>
		/// Required to undock a laptop.
		/// </summary>
		SeUndockPrivilege,

		/// <summary>
		/// This privilege is not in use, and this value is to be used by the operating system internally.
		/// </summary>
		SeUnsolicitedInputPrivilege
	}
}
