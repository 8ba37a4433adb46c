namespace CALSANEX.Support
{
	using System.ComponentModel;
	using System.Xml.Serialization;
	using CALSANEX.Support.Resources.WindowsTaskScheduler;


	/// <summary>
	/// Represents the logon types.
	/// </summary>
	[TypeConverter( typeof( GlobalizedEnumConverter ) )]
	[GlobalizedEnum( "CALSANEX.Support.Resources.WindowsTaskScheduler.WindowsTaskSchedulerPrincipals" )]
	public enum WindowsTaskSchedulerPrincipalLogonType
	{
		/// <summary>
		/// Unknown logon type.
		/// </summary>
		[XmlEnum( "" )]
		Unknown = 0,

		/// <summary>
		/// Log on using an interactive security token created by the Security Support Provider Interface (SSPI).
		/// </summary>
		[XmlEnum( "InteractiveToken" )]
		Interactive,

		/// <summary>
		/// Log on the user using a password.
		/// </summary>
		[XmlEnum( "Password" )]
		Password,

		/// <summary>
		/// Log on using an existing logon session that contains a cached Kerberos ticket without having to provide credentials.
		/// </summary>
		[XmlEnum( "S4U" )]
		S4U
	}

	/// <summary>
	/// Represent the privilege levels with which to run the task.
	/// </summary>
	[TypeConverter( typeof( GlobalizedEnumConverter ) )]
	[GlobalizedEnum( "CALSANEX.Support.Resources.WindowsTaskScheduler.WindowsTaskSchedulerPrincipals" )]
	public enum WindowsTaskSchedulerPrincipalRunLevel
	{
		/// <summary>
		/// Unknown run level.
		/// </summary>
		[XmlEnum( "" )]
		Unknown = 0,

		/// <summary>
		/// Run with limited integrity level.
		/// </summary>
		[XmlEnum( "LeastPrivilege" )]
		Limited,

		/// <summary>
		/// Run with the highest privileges.
		/// </summary>
		[XmlEnum( "HighestAvailable" )]
		Highest
	}

	/// <summary>
	/// Represents the security identification of the task process.
	/// </summary>
	[TypeConverter( typeof( GlobalizedEnumConverter ) )]
	[GlobalizedEnum( "CALSANEX.Support.Resources.WindowsTaskScheduler.WindowsTaskSchedulerPrincipals" )]
	public enum WindowsTaskSchedulerProcessTokenSidType
	{
		/// <summary>
		/// Default SID type (NONE).
		/// </summary>
		[XmlEnum( "" )]
		Default = 0,

		/// <summary>
		/// The task host process contains a token that has no Security Identification.
		/// </summary>
		[XmlEnum( "None" )]
		None,

		/// <summary>
		/// The task host process contains a token that has Unrestricted Security Identification.
		/// </summary>
		[XmlEnum( "Unrestricted" )]
		Unrestricted
	}
}
