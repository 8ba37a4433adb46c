using System;
using System.Xml.Serialization;
using CALSANEX.Support;
using CALSANEX.XIA.Links.Server.Model.Resources;

namespace CALSANEX.XIA.Links.Server.Model
{
    /// <summary>
    ///   Represents the Offline Mode settings on the client computer
    /// </summary>
    [Serializable]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.ClientOfflineModeSettings")]
    public class ClientOfflineModeSettings : GlobalSerializableBase
    {
        // Private Fields
        private bool _Enabled = true;
        private bool _AutoReconnect = true;
        private int _AutoReconnectInterval = 300;
        private int _MaximumAge = 31;
        private bool _RemoveShortcutsNotAvailableOffline = true;

        #region Constructor

        public ClientOfflineModeSettings() { }

        #endregion

        #region Public Methods

        public override string ToString()
        {
            // Display text reflects only whether offline mode is enabled.
            return Enabled == false ? Resources.ClientOfflineModeSettings.DisabledTitle : Resources.ClientOfflineModeSettings.EnabledTitle;
        }

        /// <summary>
        ///   Creates a clone of the current object
        /// </summary>
        /// <returns>The new clone</returns>
        public ClientOfflineModeSettings Clone()
        {
            // Deep copy through binary serialization.
            return (ClientOfflineModeSettings)BinarySerializationSupport.Clone(this);
        }

        #endregion

        #region Public Properties

        /// <summary>
        ///   Gets/sets whether the Offline Mode is enabled
        /// </summary>
        [XmlAttribute]
        public bool Enabled
        {
            get { return _Enabled; }
            set { _Enabled = value; }
        }

        /// <summary>
        ///   Gets/sets whether the client computer automatically reconnects after being offline
        /// </summary>
        [XmlAttribute]
        public bool AutoReconnect
        {
            get { return _AutoReconnect; }
            set { _AutoReconnect = value; }
        }

        /// <summary>
        ///   Gets/sets the auto reconnect interval in seconds (minimum of 30 seconds)
        /// </summary>
        [XmlAttribute]
        public int AutoReconnectInterval
        {
            // Clamps on read and writes back: a stored 10 seconds becomes 30.
            get { if (_AutoReconnectInterval < 30) _AutoReconnectInterval = 30; return _AutoReconnectInterval; }
            set { _AutoReconnectInterval = value; }
        }

        /// <summary>
        ///   Gets/sets the number of days to look for when the data is considered old
        /// </summary>
        [XmlAttribute]
        public int MaximumAge
        {
            // No lower or upper bound is applied here, unlike the reconnect interval.
            get { return _MaximumAge; }
            set { _MaximumAge = value; }
        }

        /// <summary>
        ///   Gets/sets whether shortcuts that are not available offline are removed when connection to server is lost
        /// </summary>
        [XmlAttribute]
        public bool RemoveShortcutsNotAvailableOffline
        {
            get { return _RemoveShortcutsNotAvailableOffline; }
            set { _RemoveShortcutsNotAvailableOffline = value; }
        }
        #endregion
    }
}
