using System;
using System.Drawing.Design;
using System.Xml.Serialization;

using CALSANEX.Support;

namespace CALSANEX.XIA.Links.Server.Model
{
    /// <summary>Describes security settings for a shortcut.</summary>
    [Serializable]
    [XmlRoot("Security")]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.ShortcutSecuritySettings")]
    public class ShortcutSecuritySettings : GlobalSerializableBase
    {
        /// <summary>
        /// Security is inherited by default, and while it is, the stored permissions are hidden.
        /// </summary>
        private bool _Inherit = true;
        private ShortcutSecurityPermissions _Permissions = new ShortcutSecurityPermissions();

        /// <summary>Initializes a new instance of the <see cref="ShortcutSecuritySettings" /> class.</summary>
        public ShortcutSecuritySettings() { }

        /// <summary>Clones the instance.</summary>
        /// <returns>A new instance that is a copy of this instance.</returns>
        public ShortcutSecuritySettings Clone()
        {
            return (ShortcutSecuritySettings)BinarySerializationSupport.Clone(this);
        }

        #region Methods

        /// <summary>Returns a string that represents the current object.</summary>
        /// <returns>A <see cref="String" /> that represents the current object.</returns>
        public override string ToString()
        {
            // The summary shows only where permissions come from, not what they contain.
            if (Inherit == false) return Resources.ShortcutSecuritySettings.AppliedDirectlyString;
            return Resources.ShortcutSecuritySettings.InheritString;
        }

        #endregion

        #region Shortcut Security Settings Properties

        /// <summary>Gets or sets a value indicating if this shortcut inherits its security permissions from parent folder context.</summary>
        [XmlAttribute()]
        public bool Inherit
        {
            get { return _Inherit; }
            set { _Inherit = value; }
        }

        /// <summary>Holds the permissions for this shortcut.</summary>
        public ShortcutSecurityPermissions Permissions
        {
            get 
            {
                // While Inherit is true this returns a fresh empty object each time, so edits to
                // it are lost. The stored permissions are kept but cannot be reached until Inherit
                // is false.
                if (Inherit == true) return new ShortcutSecurityPermissions();
                return _Permissions; 
            }
            set { _Permissions = value; }
        }

        #endregion
    }
}
