namespace CALSANEX.Support
{
	using System.ComponentModel;
	using System.Xml.Serialization;
	using CALSANEX.Support.Resources.PowerShell;

	/// <summary>
	/// Represents the supported authentication mechanisms for a PowerShell connection on a WinRM Service.
	/// </summary>
	[TypeConverter( typeof( GlobalizedEnumConverter ) )]
	[GlobalizedEnum( "CALSANEX.Support.Resources.PowerShell.SerializablePowerShellConnectionSettings" )]
	public enum PowerShellConnectionAuthenticationMechanism
	{
		/// <summary>
		/// Negotiation is allowed between any available authentication mechanisms.
		/// </summary>
		Automatic = 0,

		/// <summary>
		/// Simple username/password authentication.
		/// </summary>
		Basic = 1,

		/// <summary>
		/// Allows network clients and servers to negotiate between Kerberos, NTLM and PKU2U authentication.
		/// </summary>
		Negotiate = 2,

		/// <summary>
		/// Uses the Kerberos protocol to authenticate access to remote resources.
		/// </summary>
		Kerberos = 3
	}
}
