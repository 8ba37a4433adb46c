using System;
using System.Xml.Serialization;
using System.Diagnostics.CodeAnalysis;

using CALSANEX.Support;

namespace CALSANEX.XIA.Links.Server.Model
{
    /// <summary>Holds settings that control the computers that a shortcut can be published to.</summary>
    [Serializable]
    [XmlRoot("Computers")]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.ShortcutComputersSettings")]
    public class ShortcutComputersSettings : GlobalSerializableBase
    {
        /// <summary>
        /// All computers is the default, and while it stays true the allowed and denied lists are
        /// treated as empty.
        /// </summary>
        private bool _AllComputers = true;
        private SerializableStringCollection _AllowedComputers = new SerializableStringCollection();
        private SerializableStringCollection _DeniedComputers = new SerializableStringCollection();

        /// <summary>Initializes a new instance of the <see cref="ShortcutComputersSettings" /> class.</summary>
        public ShortcutComputersSettings() { }

        /// <summary>Clones the instance.</summary>
        /// <returns>A new instance that is a copy of this instance.</returns>
        public ShortcutComputersSettings Clone()
        {
            return (ShortcutComputersSettings)BinarySerializationSupport.Clone(this);
        }

        /// <summary>Returns a string that represents the current object.</summary>
        /// <returns>A <see cref="String" /> that represents the current object.</returns>
        public override string ToString()
        {
            // Only the flag decides the title, so a specific-computers setting with empty lists
            // still reads as specific.
            if (AllComputers == false) return Resources.ShortcutComputersSettings.SpecificComputersTitle;
            return Resources.ShortcutComputersSettings.AllComputersTitle;
        }


        #region Shortcut Computers Settings Properties

        /// <summary>Gets or sets a value indicating if the shortcut is active on all computers.</summary>
        [XmlAttribute()]
        public bool AllComputers
        {
            get { return _AllComputers; }
            set { _AllComputers = value; }
        }

        /// <summary>
        /// Holds the collection of allowed computers.
        /// </summary>
        [XmlArrayItem("AllowedComputer")]
        public SerializableStringCollection AllowedComputers
        {
            get 
            {
                // Reading the list while AllComputers is true empties the stored list, so entries
                // entered earlier are lost once the flag is set and any code reads the property,
                // including XML or binary serialization.
                if (AllComputers == true) _AllowedComputers.Clear(); 
                return _AllowedComputers; 
            }
            set { _AllowedComputers = value; }
        }

        /// <summary>
        /// Holds the collection of denied computers.
        /// </summary>
        [XmlArrayItem("DeniedComputer")]
        public SerializableStringCollection DeniedComputers
        {
            get 
            {
                // Same rule as the allowed list: reading this while AllComputers is true discards
                // its contents permanently.
                if (AllComputers == true) _DeniedComputers.Clear();  
                return _DeniedComputers; 
            }
            set { _DeniedComputers = value; }
        }

        #endregion
    }
}
