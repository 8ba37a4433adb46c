using System;
using System.Xml.Serialization;

using CALSANEX.Support;

namespace CALSANEX.XIA.Links.Server.Model
{
    /// <summary>Holds the file launch settings for a file-based link shortcut.</summary>
    [Serializable()]
    [XmlRoot("File")]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.FileShortcutFileLaunchSettings")]
    public class FileShortcutFileLaunchSettings : GlobalSerializableBase
    {
        /// <summary>
        /// Elevation mode and window style take their enums' zero value unless set.
        /// </summary>
        private FileShortcutElevationMode _ElevationMode;
        /// <summary>
        /// By default the file's existence is checked. FileShortcut allows skipping the check only
        /// with a single search location and a custom icon.
        /// </summary>
        private bool _ExcludeFileExistenceCheck = false;
        private ShortcutWindowStyle _WindowStyle;
        private string _CommandLineParameters = string.Empty;
        /// <summary>
        /// Search locations are tried in order and the first matching file is used. An empty list
        /// makes FileShortcut invalid.
        /// </summary>
        private SerializableStringCollection _SearchLocations = new SerializableStringCollection();
        private string _WorkingDirectory = string.Empty;

        /// <summary>Initializes a new instance of the <see cref="FileShortcutFileLaunchSettings" /> class.</summary>
        public FileShortcutFileLaunchSettings() { }

        /// <summary>Clones the instance.</summary>
        /// <returns>A new instance that is a copy of this instance.</returns>
        public FileShortcutFileLaunchSettings Clone()
        {
            return (FileShortcutFileLaunchSettings)BinarySerializationSupport.Clone(this);
        }

        /// <summary>Returns a string that represents the current object.</summary>
        /// <returns>A <see cref="String" /> that represents the current object.</returns>
        public override string ToString()
        {
            // With no locations the summary says not configured; with one it shows the path
            // itself; with more it shows a count, e.g. three locations gives the summary formatted
            // with 3.
            if (SearchLocations.HasValues == false) return Resources.FileShortcutFileLaunchSettings.NotConfigured;
            if (SearchLocations.Count == 1) return SearchLocations[0];
            
            return string.Format(Resources.FileShortcutFileLaunchSettings.FileShortcutFileLaunchSettingsSummary, SearchLocations.Count);
        }


        #region Shortcut File Link Settings Properties

        /// <summary>Gets or sets the command line parameters to use when launching the file.</summary>
        [XmlAttribute()]
        public string CommandLineParameters
        {
            get { return _CommandLineParameters; }
            set { _CommandLineParameters = value; }
        }

        /// <summary>Gets or sets the elevation level to use when launching the file.</summary>
        [XmlAttribute()]
        public FileShortcutElevationMode ElevationMode
        {
            get { return _ElevationMode; }
            set { _ElevationMode = value; }
        }

        /// <summary>Gets or sets a value indicating if the check for the existence of the file is skipped.</summary>
        [XmlAttribute()]
        public bool ExcludeFileExistenceCheck
        {
            get { return _ExcludeFileExistenceCheck; }
            set { _ExcludeFileExistenceCheck = value; }
        }

        /// <summary>Holds the collection of file locations to perform a search to find the first matching file.</summary>
        [XmlArrayItem("SearchLocation")]
        public SerializableStringCollection SearchLocations
        {
            get { return _SearchLocations; }
            set { _SearchLocations = value; }
        }


        /// <summary>Gets or sets the window style to use when launching the file.</summary>
        [XmlAttribute()]
        public ShortcutWindowStyle WindowStyle
        {
            get { return _WindowStyle; }
            set { _WindowStyle = value; }
        }

        /// <summary>Gets or sets the working directory to use when launching the file.</summary>
        [XmlAttribute()]
        public string WorkingDirectory
        {
            get { return _WorkingDirectory; }
            set { _WorkingDirectory = value; }
        }

        #endregion
    }
}
