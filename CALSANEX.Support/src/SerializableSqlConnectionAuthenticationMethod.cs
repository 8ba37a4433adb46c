namespace CALSANEX.Support
{
	using System.ComponentModel;
	using System.Xml.Serialization;
	using CALSANEX.Support.Resources;

	/// <summary>
	/// Represents the supported authentication methods for a SQL Server connection.
	/// </summary>
	[TypeConverter( typeof( GlobalizedEnumConverter ) )]
	[GlobalizedEnum( "CALSANEX.Support.Resources.SerializableSqlConnectionSettings" )]
	public enum SerializableSqlConnectionAuthenticationMethod
	{
		/// <summary>
		/// The authentication method for this connection is Azure Active Directory Password, as described in the documentation.
		/// </summary>
		AzureActiveDirectoryPassword = 0,

		/// <summary>
		/// The authentication method for this connection is Azure Active Directory Integrated, as described in the documentation.
		/// </summary>
		AzureActiveDirectoryIntegrated,

		/// <summary>
		/// The authentication method for this connection is Sql Password, as described in the documentation.
		/// </summary>
		SqlPassword,

		/// <summary>
		/// The authentication method for this connection is Windows Authentication (when supported by the client application), as described in the documentation, which is the default.
		/// </summary>
		WindowsAuthentication
	}
}
