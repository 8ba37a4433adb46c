/*
 * Defines three registry value validation kinds, numbered explicitly from 0 to 2.
 */
namespace CALSANEX.XIA.Links.Server.Model
{
	#region RegistryValueValidationType

	public enum RegistryValueValidationType
	{
		Exists = 0,
		Numeric = 1,
		String = 2
	}

	#endregion
}
