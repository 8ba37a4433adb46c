using System;
using System.Xml.Serialization;
using System.ComponentModel;

using CALSANEX.Support;

namespace CALSANEX.XIA.Links.Server.Model
{
    /// <summary>Represents an executable file (or line of business) based shortcut that can be installed to individual client machines.</summary>
    [Serializable()]
    [XmlRoot("Shortcut")]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.FileShortcut")]
    public class FileShortcut : BaseShortcut
    {
        /// <summary>
        /// Launch and repair settings start with their defaults, so a new file shortcut has no
        /// locations and is invalid until one is added.
        /// </summary>
        private FileShortcutFileLaunchSettings _File = new FileShortcutFileLaunchSettings();
        private FileShortcutRepairSettings _Repair = new FileShortcutRepairSettings();

        #region Constructors

        /// <summary>Initializes a new instance of the <see cref="FileShortcut" /> class.</summary>
        public FileShortcut() { }

        /// <summary>Initializes a new instance of the <see cref="FileShortcut" /> class.</summary>
        /// <param name="displayName">The display name of the shortcut.</param>
        /// <param name="description">The description of the shortcut.</param>
        /// <param name="searchLocations">A collection of locations to search for the file.</param>
        public FileShortcut(string displayName, string description, SerializableStringCollection searchLocations) : this()
        {
            General.DisplayName = displayName;
            General.Description = description;
            // Replaces the list instead of copying into it, so the caller's collection becomes the
            // shortcut's own; a null argument would make later Count checks throw.
            File.SearchLocations = searchLocations;
        }

        #endregion

        #region Methods

        /// <summary>Creates a new instance of the <see cref="FileShortcut" /> class from the values contained in the passed XML.</summary>
        /// <param name="xml">The XML to deserialize.</param>
        /// <returns>An instance of the <see cref="FileShortcut" /> class.</returns>
        /// <exception cref="ArgumentNullException">Thrown when a <B>null</B> reference is passed in the <i>xml</i> parameter.</exception>
        public static FileShortcut FromXml(string xml)
        {
            // The XML root must match this class's Shortcut layout.
            return (FileShortcut)XmlSerializationSupport.FromXml(xml, typeof(FileShortcut));
        }


        /// <summary>Clones the instance.</summary>
        /// <returns>A new instance that is a copy of this instance.</returns>
        public FileShortcut Clone()
        {
            return (FileShortcut)BinarySerializationSupport.Clone(this);
        }

        /// <summary>Duplicates the instance with a new identifier.</summary>
        /// <returns>A new instance that is a copy of this instance with a unique identifier.</returns>
        public FileShortcut Duplicate()
        {
            FileShortcut shortcut = Clone();
            // The duplicate's name comes from a resource format around the source name; the source
            // keeps its own name.
            shortcut.General.DisplayName = string.Format(Resources.FileShortcut.DuplicateDisplayName, General.DisplayName);
            // A fresh identifier so the copy is a distinct shortcut.
            shortcut.Identifier = Guid.NewGuid();
            return shortcut;
        }


        #endregion

        #region File Shortcut Properties

        /// <summary>Gets a value indicating if this instance is valid.</summary>
        [XmlIgnore()]
        [ReadOnly(true)]
        public override bool IsValid
        {
            get 
            {
                // At least one search location is required.
                if (File.SearchLocations.Count == 0) return false;
                // Skipping the existence check allows only one location, since without the check
                // there is no way to choose between several.
                if ((File.ExcludeFileExistenceCheck == true) && (File.SearchLocations.Count > 1)) return false;
                // Skipping the existence check also requires a custom icon source; any other
                // source fails.
                if ((File.ExcludeFileExistenceCheck == true) && (Icon.IconSource != ShortcutIconSource.Custom)) return false;
                // Repair settings must hold too; they count only when repair is enabled.
                if (Repair.IsValid == false) return false;
                // The shared base checks run last.
                return base.IsValid;
            }
        }

        /// <summary>Validates the properties of the instance, throwing an exception if a validation error is found.</summary>
        public override void Validate()
        {
            // The shared checks throw first, then the file rules in the same order as IsValid.
            base.Validate();
            
            if (File.SearchLocations.Count == 0) throw new ArgumentException(Resources.FileShortcut.SearchLocationsNotSpecifiedException);
            if ((File.ExcludeFileExistenceCheck == true) && (File.SearchLocations.Count > 1)) throw new ArgumentException(Resources.FileShortcut.ExcludeFileExistenceCheckSearchLocationsNotValidException);
            if ((File.ExcludeFileExistenceCheck == true) && (Icon.IconSource != ShortcutIconSource.Custom)) throw new ArgumentException(Resources.FileShortcut.ExcludeFileExistenceCheckIconSourceNotValidException);

            // Repair validation runs last and throws only when repair is enabled with no path.
            Repair.Validate();
        }

        /// <summary>Gets or sets the file launch settings for this file shortcut.</summary>
        public FileShortcutFileLaunchSettings File
        {
            get { return _File; }
            set { _File = value; }
        }

        /// <summary>Gets or sets the file repair settings for this shortcut file.</summary>
        public FileShortcutRepairSettings Repair
        {
            get { return _Repair; }
            set { _Repair = value; }
        }

        #endregion
    }
}
