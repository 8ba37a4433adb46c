/*
 * Defines two client file validation kinds; NotExists, being zero, is the enum's default value.
 */
namespace CALSANEX.XIA.Links.Server.Model
{
	#region ShortcutClientFileValidationType

	public enum ShortcutClientFileValidationType
	{
		NotExists = 0,
		Exists = 1
	}

	#endregion
}
