using System;
using System.Xml.Serialization;
using System.ComponentModel;

using CALSANEX.Support;

namespace CALSANEX.XIA.Links.Server.Model
{
    /// <summary>Holds settings that control how a shortcut is repaired for particular accounts.</summary>
    [Serializable()]
    [XmlRoot("Repair")]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.FileShortcutRepairSettings")]
    public class FileShortcutRepairSettings : GlobalSerializableBase
    {
        /// <summary>
        /// Repair is off by default; while off, the path and the other settings are not validated.
        /// </summary>
        private bool _Enabled = false;
        private FileShortcutElevationMode _ElevationMode;
        private string _Path = string.Empty;
        private string _CommandLineParameters = string.Empty;
        /// <summary>
        /// The accounts that repair is enabled for; validation does not look at this list, so an
        /// empty list still passes.
        /// </summary>
        private SerializableAccountReferences _Accounts = new SerializableAccountReferences();

        #region Constructors

        /// <summary>Initializes a new instance of the <see cref="FileShortcutRepairSettings" /> class.</summary>
        public FileShortcutRepairSettings() { }

        #endregion

        #region Methods

        /// <summary>Clones the instance.</summary>
        /// <returns>A new instance that is a copy of this instance.</returns>
        public FileShortcutRepairSettings Clone()
        {
            return (FileShortcutRepairSettings)BinarySerializationSupport.Clone(this);
        }

        /// <summary>Returns a string that represents the current object.</summary>
        /// <returns>A <see cref="String" /> that represents the current object.</returns>
        public override string ToString()
        {
            // The summary reflects only the flag, not whether a path is set.
            if (Enabled == false) return Resources.FileShortcutRepairSettings.RepairDisabled;
            return Resources.FileShortcutRepairSettings.RepairEnabled;
        }

        /// <summary>Validates the properties of the instance, throwing an exception if a validation error is found.</summary>
        public void Validate()
        {
            // Disabled repair always passes, whatever the path holds.
            if (Enabled == false) return;
            // An enabled repair needs a path; Validate throws here while IsValid returns false for
            // the same case.
            if (string.IsNullOrEmpty(Path) == true) throw new ArgumentException(Resources.FileShortcutRepairSettings.PathNotSpecifiedException);
        }

        #endregion

        #region Shortcut File Repair Settings Properties

        /// <summary>Gets or sets a value indicating if shortcut repair is enabled.</summary>
        [XmlAttribute()]
        public bool Enabled
        {
            get { return _Enabled; }
            set { _Enabled = value; }
        }

        /// <summary>Gets a value indicating if this instance is valid.</summary>
        [XmlIgnore()]
        [ReadOnly(true)]
        public bool IsValid
        {
            get 
            {
                // IsValid must mirror Validate: disabled passes, and enabled with a null or empty
                // path fails.
                if (Enabled == false) return true;
                if (string.IsNullOrEmpty(Path) == true) return false;
                return true;
            }
        }

        /// <summary>Gets or sets the path to open when repairing this file shortcut.</summary>
        [XmlAttribute()]
        public string Path
        {
            get { return _Path; }
            set { _Path = value; }
        }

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

        /// <summary>Holds the list of users that shortcut repair will be enabled for.</summary>
        public SerializableAccountReferences Accounts
        {
            get { return _Accounts; }
            set { _Accounts = value; }
        }

        #endregion
    }
}
