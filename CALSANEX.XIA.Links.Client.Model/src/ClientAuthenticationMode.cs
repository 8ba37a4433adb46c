namespace CALSANEX.XIA.Links.Client.Model
{
	/// <summary>
	/// Represents a client authentication mode.
	/// </summary>
	public enum ClientAuthenticationMode
	{
		/// <summary>
		/// Use the credentials of the current user.
		/// </summary>
		CurrentCredentials = 0,
		/// <summary>
		/// Use the credentials of the current user if they are available. Otherwise prompt.
		/// </summary>
		CurrentCredentialsOptional = 1,
		/// <summary>
		/// Prompt for credentials.
		/// </summary>
		Prompt = 2
	}
}
