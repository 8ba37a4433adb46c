using System;
using System.Xml.Serialization;
using CALSANEX.Support;

namespace CALSANEX.XIA.Links.Server.Model
{
	/// <summary>
	/// Represents the serializable server permissions.
	/// </summary>
	[Serializable()]	
	[GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.ServerPermissions")]
	public class ServerPermissions : GlobalSerializableBase
	{
		#region Private Variables

		/// <summary>
		/// Client download defaults to system administrators only, so a missing permission in the
		/// XML stays restrictive.
		/// </summary>
		private ServerPermission _DownloadClient = new ServerPermission(ServerPermissionAccessType.SystemAdministrators);

		#endregion
		#region Public Constructors

		/// <summary>
		/// Creates a new instance of the <see cref="ServerPermissions"/> class.
		/// </summary>
		public ServerPermissions(){}

		#endregion
		#region Public Properties

		/// <summary>
		/// Gets or sets the client download permission.
		/// </summary>
		public ServerPermission DownloadClient
		{
			get
			{
				return _DownloadClient;
			}
			set
			{
				_DownloadClient = value;
			}
		}
		#endregion
	}
}
