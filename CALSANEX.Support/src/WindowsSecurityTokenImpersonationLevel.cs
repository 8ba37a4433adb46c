namespace CALSANEX.Support
{
	using System.Security.Principal;

	/// <summary>
	/// Represents the impersonation level of a <see cref="WindowsSecurityToken"/>.
	/// </summary>
	public enum WindowsSecurityTokenImpersonationLevel
	{
		/// <summary>
		/// Impersonation level does not allow obtaining identification information about the client or impersonating the client.
		/// </summary>
		SecurityAnonymous = 0,

		/// <summary>
		/// Impersonation level allows obtaining information about the client, such as security identifiers and privileges, but does not allow impersonating the client.
		/// </summary>
		SecurityIdentification = 1,

		/// <summary>
		/// Impersonation level allows impersonating the client's security context on the local system.
		/// </summary>
		SecurityImpersonation = 2,

		/// <summary>
		/// Impersonation level allows impersonating the client's security context on remote systems.
		/// </summary>
		SecurityDelegation = 3
	}
}
