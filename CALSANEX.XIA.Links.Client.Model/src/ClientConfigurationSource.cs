namespace CALSANEX.XIA.Links.Client.Model
{
	/// <summary>
	/// Represents the client configuration source.
	/// </summary>
	public enum ClientConfigurationSource
	{
		/// <summary>
		/// Not set.
		/// </summary>
		NotSet,
		/// <summary>
		/// Local.
		/// </summary>
		Local,
		/// <summary>
		/// Group policy.
		/// </summary>
		GroupPolicy
	}
}
