using System;
using System.Xml.Serialization;

using CALSANEX.Support;

namespace CALSANEX.XIA.Links.Server.Model
{
    /// <summary>Holds settings that control the networks that a shortcut can be published to.</summary>
    [Serializable]
    [XmlRoot("Networks")]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.ShortcutNetworksSettings")]
    public class ShortcutNetworksSettings : GlobalSerializableBase
    {
        /// <summary>
        /// All networks is the default. Unlike the computer lists, the allowed networks are kept
        /// even when this flag is true.
        /// </summary>
        private bool _AllNetworks = true;
        private SerializableIPAddressCollection _AllowedNetworks = new SerializableIPAddressCollection();

        /// <summary>Initializes a new instance of the <see cref="ShortcutNetworksSettings" /> class.</summary>
        public ShortcutNetworksSettings() { }

        /// <summary>Clones the instance.</summary>
        /// <returns>A new instance that is a copy of this instance.</returns>
        public ShortcutNetworksSettings Clone()
        {
            return (ShortcutNetworksSettings)BinarySerializationSupport.Clone(this);
        }

        /// <summary>Returns a string that represents the current object.</summary>
        /// <returns>A <see cref="String" /> that represents the current object.</returns>
        public override string ToString()
        {
            // The title follows only the flag, whatever the allowed list holds.
            if (AllNetworks == false) return Resources.ShortcutNetworksSettings.SpecificNetworksTitle;
            return Resources.ShortcutNetworksSettings.AllNetworksTitle;
        }


        #region Shortcut Networks Settings Properties

        /// <summary>Gets or sets a value indicating if the shortcut is active on all networks.</summary>
        [XmlAttribute()]
        public bool AllNetworks
        {
            get { return _AllNetworks; }
            set { _AllNetworks = value; }
        }

        /// <summary>Holds the collection of allowed networks.</summary>
        [XmlArrayItem("AllowedNetwork")]
        public SerializableIPAddressCollection AllowedNetworks
        {
            // This getter does not clear the list when AllNetworks is true, so stale entries
            // survive serialization and cloning.
            get { return _AllowedNetworks; }
            set { _AllowedNetworks = value; }
        }

        #endregion
    }
}
