using System;
using System.Xml.Serialization;
using System.ComponentModel;

using CALSANEX.Support;

namespace CALSANEX.XIA.Links.Server.Model
{
    /// <summary>Represents a directory (folder) based shortcut that can be installed to individual client machines.</summary>
    [Serializable()]
    [XmlRoot("Shortcut")]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.DirectoryShortcut")]
    public class DirectoryShortcut : BaseShortcut
    {
        /// <summary>
        /// Starts with an empty path, which stays invalid until a path is set.
        /// </summary>
        private DirectoryShortcutDirectoryLaunchSettings _Directory = new DirectoryShortcutDirectoryLaunchSettings();

        #region Constructors

        /// <summary>Initializes a new instance of the <see cref="DirectoryShortcut" /> class.</summary>
        public DirectoryShortcut() { }

        #endregion

        #region Methods

        /// <summary>Creates a new instance of the <see cref="DirectoryShortcut" /> class from the values contained in the passed XML.</summary>
        /// <param name="xml">The XML to deserialize.</param>
        /// <returns>An instance of the <see cref="DirectoryShortcut" /> class.</returns>
        /// <exception cref="ArgumentNullException">Thrown when a <B>null</B> reference is passed in the <i>xml</i> parameter.</exception>
        public static DirectoryShortcut FromXml(string xml)
        {
            // The XML root must match this class's Shortcut layout.
            return (DirectoryShortcut)XmlSerializationSupport.FromXml(xml, typeof(DirectoryShortcut));
        }

        /// <summary>Clones the instance.</summary>
        /// <returns>A new instance that is a copy of this instance.</returns>
        public DirectoryShortcut Clone()
        {
            return (DirectoryShortcut)BinarySerializationSupport.Clone(this);
        }

        /// <summary>Duplicates the instance with a new identifier.</summary>
        /// <returns>A new instance that is a copy of this instance with a unique identifier.</returns>
        public DirectoryShortcut Duplicate()
        {
            DirectoryShortcut shortcut = Clone();
            // The name comes from the directory resource format around the source name.
            shortcut.General.DisplayName = string.Format(Resources.DirectoryShortcut.DuplicateDisplayName, General.DisplayName);
            // A new identifier separates the duplicate from its source.
            shortcut.Identifier = Guid.NewGuid();
            return shortcut;
        }

        #endregion

        #region Directory Shortcut Properties

        /// <summary>Gets a value indicating if this instance is valid.</summary>
        [XmlIgnore()]
        [ReadOnly(true)]
        public override bool IsValid
        {
            get 
            {
                // Only a non-empty path is required; whether the path exists is not checked here.
                if (string.IsNullOrEmpty(Directory.Path) == true) return false;
                return base.IsValid;
            }
        }

        /// <summary>Validates the properties of the instance, throwing an exception if a validation error is found.</summary>
        public override void Validate()
        {
            // The shared checks run before the path check, so their errors are reported first.
            base.Validate();

            if (string.IsNullOrEmpty(Directory.Path) == true) throw new ArgumentException(Resources.DirectoryShortcut.PathNotSpecifiedException);
        }

        /// <summary>Gets or sets the directory launch settings for this directory shortcut.</summary>
        public DirectoryShortcutDirectoryLaunchSettings Directory
        {
            get { return _Directory; }
            set { _Directory = value; }
        }

        #endregion
    }
}
