namespace CALSANEX.Support
{
	/// <summary>
	/// The different types of formatting of a Web URL.
	/// </summary>
	public enum WebUrlFormatType
	{
		/// <summary>
		/// Default address relative to HTTP - http://server/path
		/// </summary>
		DefaultHttp = 0,

		/// <summary>
		/// Default address relative to HTTPS - https://server/path
		/// </summary>
		DefaultHttps,

		/// <summary>
		/// Set it to HTTPS - https://servername
		/// </summary>
		SetHttps
	}
}
