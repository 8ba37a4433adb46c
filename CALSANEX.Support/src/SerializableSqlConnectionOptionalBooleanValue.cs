namespace CALSANEX.Support
{
	using System.ComponentModel;
	using System.Xml.Serialization;
	using CALSANEX.Support.Resources;

	/// <summary>
	/// Represents a boolean value for an advanced SQL Server connection that may either have a value of True, False, or Default (an absence of a value).
	/// </summary>
	[TypeConverter( typeof( GlobalizedEnumConverter ) )]
	[GlobalizedEnum( "CALSANEX.Support.Resources.SerializableSqlAdvancedConnectionSettings" )]
	public enum SerializableSqlConnectionOptionalBooleanValue
	{
		/// <summary>
		/// This value is used to represent an absence of a value, which would either revert to the default defined within the connection string or driver that is being used for database connectivity.
		/// </summary>
		Default = 0,

		/// <summary>
		/// This value is used to represent a value of True.
		/// </summary>
		True,

		/// <summary>
		/// This value is used to represent a value of False.
		/// </summary>
		False
	}
}
