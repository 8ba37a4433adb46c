namespace CALSANEX.Support
{
	/// <summary>
	/// Unknown is zero, so an unset value reads as Unknown. The others number upward from it, so
	/// adding a member mid-list changes stored numbers.
	/// </summary>
	public enum SerializableIPAddressType
	{
		/// <summary>
		/// A unknown address family (not Internet Protocol version 4 (IPv4) or Internet Protocol version 6 (IPv6)) .
		/// </summary>
		Unknown = 0,

		/// <summary>
		/// An unspecified IP address family.
		/// </summary>
		Unspecified,

		/// <summary>
		/// The address is invalid.
		/// </summary>
		Invalid,

		/// <summary>
		/// An Internet Protocol version 4 (IPv4) address family.
		/// </summary>
		IPv4,

		/// <summary>
		/// An Internet Protocol version 6 (IPv6) address family.
		/// </summary>
		IPv6
	}
}
