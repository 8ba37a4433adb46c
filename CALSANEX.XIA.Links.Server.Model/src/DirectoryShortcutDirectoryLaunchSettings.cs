using System;
using System.Xml.Serialization;

using CALSANEX.Support;

namespace CALSANEX.XIA.Links.Server.Model
{
    /// <summary>Holds the directory launch settings for a directory link shortcut.</summary>
    [Serializable()]
    [XmlRoot("Directory")]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.DirectoryShortcutDirectoryLaunchSettings")]
    public class DirectoryShortcutDirectoryLaunchSettings : GlobalSerializableBase
    {
        /// <summary>
        /// The window style takes its enum's zero value unless set.
        /// </summary>
        private ShortcutWindowStyle _WindowStyle;
        /// <summary>
        /// An empty path leaves a DirectoryShortcut invalid.
        /// </summary>
        private string _Path = string.Empty;
        
        /// <summary>Initializes a new instance of the <see cref="DirectoryShortcutDirectoryLaunchSettings" /> class.</summary>
        public DirectoryShortcutDirectoryLaunchSettings() { }

        /// <summary>Clones the instance.</summary>
        /// <returns>A new instance that is a copy of this instance.</returns>
        public DirectoryShortcutDirectoryLaunchSettings Clone()
        {
            // Deep copy through binary serialization.
            return (DirectoryShortcutDirectoryLaunchSettings)BinarySerializationSupport.Clone(this);
        }

        /// <summary>Returns a string that represents the current object.</summary>
        /// <returns>A <see cref="String" /> that represents the current object.</returns>
        public override string ToString()
        {
            // Null and empty paths both fall back to the not-configured text.
            if (string.IsNullOrEmpty(Path) == false) return Path;
            return Resources.DirectoryShortcutDirectoryLaunchSettings.NotConfigured;
        }


        #region Shortcut Directory Launch Settings Properties

        /// <summary>Gets or sets the path to open when launching this directory shortcut.</summary>
        [XmlAttribute()]
        public string Path
        {
            get { return _Path; }
            set { _Path = value; }
        }


        /// <summary>Gets or sets the window style to use when launching the directory.</summary>
        [XmlAttribute()]
        public ShortcutWindowStyle WindowStyle
        {
            get { return _WindowStyle; }
            set { _WindowStyle = value; }
        }

        #endregion
    }
}
