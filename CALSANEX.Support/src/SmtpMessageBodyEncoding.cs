namespace CALSANEX.Support
{
	/// <summary>
	/// Specifies a encoding type that can be used for an e-mail message body of an e-mail message.
	/// </summary>
	public enum SmtpMessageBodyEncoding
	{
		/// <summary>
		/// Encoded in Unicode format.
		/// </summary>
		Unicode = 0,

		/// <summary>
		/// Encoded in UTF8 format.
		/// </summary>
		UTF8 = 1,

		/// <summary>
		/// Encoded in ASCII format.
		/// </summary>
		ASCII = 2
	}
}
