namespace CALSANEX.Support
{
	using System.ComponentModel;
	using System.Xml.Serialization;
	using CALSANEX.Support.Resources.PowerShell;

	/// <summary>
	/// Represents the supported protocols for a PowerShell connection on a WinRM Service.
	/// </summary>
	[TypeConverter( typeof( GlobalizedEnumConverter ) )]
	[GlobalizedEnum( "CALSANEX.Support.Resources.PowerShell.SerializablePowerShellConnectionSettings" )]
	public enum PowerShellConnectionProtocol
	{
		/// <summary>
		/// Negotiation is allowed between any available protocols.
		/// </summary>
		Automatic = 0,

		/// <summary>
		/// The Hyper Text Transport Protocol, which is an unsecured, unencrypted, protocol.
		/// </summary>
		Http = 1,

		/// <summary>
		/// The Hyper Text Transport Protocol over Secure Sockets Layer, which is a secured and encrypted protocol.
		/// </summary>
		Https = 2
	}
}
