using System;
using System.Xml.Serialization;
using System.ComponentModel.Design;
using System.ComponentModel;


using CALSANEX.Support;
using System.Security.Principal;

namespace CALSANEX.XIA.Links.Server.Model
{
    /// <summary>Holds shortcut security permissions.</summary>
    [Serializable]
    [XmlRoot("Permissions")]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.ShortcutSecurityPermissions")]
    public class ShortcutSecurityPermissions : GlobalSerializableBase
    {
        /// <summary>
        /// Both account lists start empty, so a fresh instance denies everyone but system
        /// administrators.
        /// </summary>
        private SerializableAccountReferences _AllowedAccounts = new SerializableAccountReferences();
        private SerializableAccountReferences _DeniedAccounts = new SerializableAccountReferences();
        
        #region Constructors

        /// <summary>Initializes a new instance of the <see cref="ShortcutSecurityPermissions" /> class.</summary>
        public ShortcutSecurityPermissions() : base() { }

        #endregion

        #region Methods

        /// <summary>Clones the instance.</summary>
        /// <returns>A new instance that is a copy of this instance.</returns>
        public ShortcutSecurityPermissions Clone()
        {
            return (ShortcutSecurityPermissions)BinarySerializationSupport.Clone(this);
        }

        #region Resolution

        /// <summary>Resolves the account names of all of the security identifiers in this permission object.</summary>
        public void ResolveAccountNames()
        {
            // Resolves names from identifiers so role checks can compare by name.
            AllowedAccounts.ResolveAccountNames();
            DeniedAccounts.ResolveAccountNames();
        }

        /// <summary>Resolves the security identifier for all account names in this permission object.</summary>
        public void ResolveSecurityIdentifiers()
        {
            AllowedAccounts.ResolveSecurityIdentifiers();
            DeniedAccounts.ResolveSecurityIdentifiers();
        }

        #endregion

        /// <summary>Gets a value indicating if the current user has permission to access the shortcut.</summary>
        [XmlIgnore()]
        [Browsable(false)]
        public bool HasPermission
        {
            get
            {
                // System administrators are always granted access, before any deny entry or name
                // resolution is considered.
                if (SystemSecurity.IsSystemAdministrator == true) return true;

                // Names must be resolved before the checks below, because they test role
                // membership by account name.
                ResolveAccountNames();

                // Deny entries are checked first, so an account that is both denied and allowed is
                // denied.
                foreach (SerializableAccountReference deniedAccount in DeniedAccounts.Items)
                {
                    if (SecuritySupport.IsInRole(deniedAccount.AccountName) == true) return false;
                }

                foreach (SerializableAccountReference allowedaccount in AllowedAccounts.Items)
                {
                    // The first matching allow entry grants access; there is no priority among
                    // allow entries.
                    if (SecuritySupport.IsInRole(allowedaccount.AccountName) == true) return true;
                }

                // An account in no list is denied, so empty lists lock out everyone except
                // administrators.
                return false; 
            }
        }

        /// <summary>Validates this instance (throws an exception if validation fails).</summary>
        public void ValidateHasPermission()
        {
            // An empty message makes the thrown exception use its default text.
            ValidatePermission(string.Empty);
        }

        /// <summary>Validates this instance (throws an exception if validation fails).</summary>
        /// <param name="message">The message to show if permission is denied.</param>
        public void ValidatePermission(string message)
        {
            // Null and empty messages are treated alike and fall back to the parameterless
            // exception.
            if (HasPermission == false) throw ((message == null) || (message == string.Empty)) ? new AccessDeniedException() : new AccessDeniedException(message); 
        }

        #endregion

        #region Shortcut Security Permissions Properties

        /// <summary>All accounts that are allowed to access these shortcuts.</summary>
        public SerializableAccountReferences AllowedAccounts
        {
            get { return _AllowedAccounts; }
            set { _AllowedAccounts = value; }
        }

        /// <summary>All accounts that are denied from accessing these shortcuts.</summary>
        public SerializableAccountReferences DeniedAccounts
        {
            get { return _DeniedAccounts; }
            set { _DeniedAccounts = value; }
        }

        #endregion
    }
}
