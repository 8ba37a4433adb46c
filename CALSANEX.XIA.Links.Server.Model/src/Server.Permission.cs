using System;
using System.ComponentModel;
using System.Xml.Serialization;
using CALSANEX.Support;

namespace CALSANEX.XIA.Links.Server.Model
{
	/// <summary>
	/// Represents the server permission.
	/// </summary>
	[
	Serializable(),
	GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.ServerPermissions")
	]
	public class ServerPermission : GlobalSerializableBase
	{
		#region Private Variables
		/// <summary>
		/// System administrators is the default here as well, matching the parameterless
		/// construction used by deserialization.
		/// </summary>
		private ServerPermissionAccessType _AccessType = ServerPermissionAccessType.SystemAdministrators;
		private SerializableAccountReferences _Accounts= new SerializableAccountReferences();

		#endregion

		#region Public Constructors

		/// <summary>
		/// Creates a new instance of the <see cref="ServerPermission"/> class.
		/// </summary>
		public ServerPermission(){}

		/// <summary>
		/// Creates a new instance of the <see cref="ServerPermission"/> class.
		/// </summary>
		/// <param name="accessType">Type of the access.</param>
		public ServerPermission(ServerPermissionAccessType accessType) : this()
		{
			AccessType = accessType;
		}

		#endregion

		#region Public Methods
		/// <summary>
		/// Clones this instance.
		/// </summary>
		/// <returns>A copy of this instance.</returns>
		public ServerPermission Clone()
		{
			return (ServerPermission)BinarySerializationSupport.Clone(this);
		}
		/// <summary>
		/// Returns a <see cref="System.String"/> that represents the current <see cref="ServerPermission"/>.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String"/> that represents the current <see cref="ServerPermission"/>.
		/// </returns>
		public override string ToString()
		{
			return AccessTypeString;
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Gets or sets the type of the access.
		/// </summary>
		/// <value>The type of the access.</value>
		[XmlAttribute]
		public ServerPermissionAccessType AccessType
		{
			get
			{
				return _AccessType;
			}
			set
			{
				_AccessType = value;
			}
		}
		/// <summary>
		/// Gets the access type string.
		/// </summary>
		/// <value>The access type string.</value>
		[
		XmlIgnore,
		ReadOnly(true)
		]
		public string AccessTypeString
		{
			get
			{
                return StringSupport.ResolveString(Resources.ServerPermissions.ResourceManager, AccessType);
			}
		}
		/// <summary>
		/// Gets or sets the accounts.
		/// </summary>
		/// <value>The accounts.</value>
		public SerializableAccountReferences Accounts
		{
			get
			{
				// The getter itself clears the account list whenever the access type is not
				// SpecifiedUsers. Reading the property, including during serialization, therefore
				// permanently discards accounts held while another type was selected.
				if(AccessType != ServerPermissionAccessType.SpecifiedUsers)
				{
					_Accounts.Items.Clear();
				}

				return _Accounts;
			}
			set
			{
				_Accounts= value;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the current user hsa permission.
		/// </summary>
		/// <value><c>true</c> if has permission; otherwise, <c>false</c>.</value>
		[
		XmlIgnore,
		Browsable(false)
		]
		public bool HasPermission
        {
			get
			{
				// AllUsers short-circuits before the administrator check and any account lookup.
				if(AccessType == ServerPermissionAccessType.AllUsers)
				{
					return true;
				}

				// A system administrator passes regardless of access type, including
				// SystemAdministrators.
				if(SystemSecurity.IsSystemAdministrator)
				{
					return true;
				}

				if(AccessType == ServerPermissionAccessType.SpecifiedUsers)
				{
					// Names are resolved before the role checks, and the first account whose role
					// matches grants access.
					this.Accounts.ResolveAccountNames();
					foreach(SerializableAccountReference reference in this.Accounts.Items)
					{
						if(SecuritySupport.IsInRole(reference.AccountName))
						{
							return true;
						}
					}
				}

				// Any other access type, or no matching account, denies.
				return false;
			}
        }

		/// <summary>
		/// Validateds the has permission.
		/// </summary>
		public void ValidateHasPermission()
		{
			ValidatePermission(string.Empty);
		}

		/// <summary>
		/// Validates the permission.
		/// </summary>
		/// <param name="message">The message.</param>
		public void ValidatePermission(string message)
		{
			if(this.HasPermission == false)
			{
				// An empty or null message uses the exception's default text.
				if(string.IsNullOrEmpty(message) == false)
				{
					throw new AccessDeniedException(message);
				}
				else
				{
					throw new AccessDeniedException();
				}
			}
		}

		#endregion
	}
}
