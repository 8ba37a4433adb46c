/*
 * Groups server security: the system administrator accounts, the server permissions and the
 * default shortcut permissions, each created empty. The two Resolve methods update account
 * references in the administrator list and in the download-client accounts of ServerPermissions.
 * Neither Resolve method touches DefaultPermissions. Clone copies the object through the binary
 * serialization helper.
 */
using System;
using System.Security.Principal;
using System.Xml.Serialization;

using CALSANEX.Support;

namespace CALSANEX.XIA.Links.Server.Model
{
	[Serializable]
	[GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.SecuritySettings")]
	public class SecuritySettings : GlobalSerializableBase
	{
		#region Private Fields

		private SerializableAccountReferences _SystemAdministrators = new SerializableAccountReferences();
		private ServerPermissions _ServerPermissions = new ServerPermissions();
		private ShortcutSecurityPermissions _DefaultPermissions = new ShortcutSecurityPermissions();
		
		#endregion
		
		public SecuritySettings()
		{
		}
		
		public SecuritySettings Clone()
		{
			return (SecuritySettings) BinarySerializationSupport.Clone(this);
		}
		
		public void ResolveAccountNames()
		{
			SystemAdministrators.ResolveAccountNames();
			// Requires ServerPermissions and its DownloadClient accounts to be non-null, as they
			// are when the object is built by default.
			ServerPermissions.DownloadClient.Accounts.ResolveAccountNames();
		}
		
		public void ResolveSecurityIdentifiers()
		{
			SystemAdministrators.ResolveSecurityIdentifiers();
			ServerPermissions.DownloadClient.Accounts.ResolveSecurityIdentifiers();
		}

		public SerializableAccountReferences SystemAdministrators
		{
			get { return _SystemAdministrators; }
			set { _SystemAdministrators = value; }
		}

		public ServerPermissions ServerPermissions
		{
			get { return _ServerPermissions; }
			set { _ServerPermissions = value; }
		}

		public ShortcutSecurityPermissions DefaultPermissions
		{
			get { return _DefaultPermissions; }
			set { _DefaultPermissions = value; }
		}
	}
}
