namespace CALSANEX.XIA.Links.Server.Model.Licensing
{
	/// <summary>
	/// Enumeration class to specify the type of license coverage.
	/// </summary>
	public enum LicenseCoverageType
	{
		/// <summary>
		/// Zero is DomainDns, the coverage any unset value falls back to.
		/// </summary>
		DomainDns = 0,
		MachineNetBiosName = 1
	}
}
