using System.Security.Principal;

namespace CALSANEX.Support
{
	/// <summary>
	/// Represents the token type of a <see cref="WindowsSecurityToken"/>.
	/// </summary>
	public enum WindowsSecurityTokenType
	{
		/// <summary>
		/// Can be attached to a process.
		/// </summary>
		TokenPrimary = 1,

		/// <summary>
		/// Cannot be attached to a process.
		/// </summary>
		TokenImpersonation = 2
	}
}
