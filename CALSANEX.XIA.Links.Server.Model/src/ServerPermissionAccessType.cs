using System;

namespace CALSANEX.XIA.Links.Server.Model
{
	#region ServerPermissionAccessType
	/// <summary>
	/// Specifies the type of users that are allowed permission to the server.
	/// </summary>
	[Serializable]
	public enum ServerPermissionAccessType
	{
		/// <summary>
		/// Marked Serializable; renumbering members changes how previously saved values are read
		/// back.
		/// </summary>
		AllUsers = 0,
		SystemAdministrators = 1,
		SpecifiedUsers = 2,
	}
	#endregion
}
