using CALSANEX.Support;
using System;
using System.Xml.Serialization;
#pragma warning disable 1591


namespace CALSANEX.XIA.Links.Server.Model
{
    /// <summary>
    /// Which optional menus the client shows. All of them are shown by default.
    /// </summary>
    [Serializable()]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.ClientMenuSettings")]
    public class ClientMenuSettings : GlobalSerializableBase
    {
        #region Private members

        // Settings
        private bool _ShowDiagnosticsMenu = true;
        /// <summary>
        /// These flags are stored as XML attributes, and an absent attribute keeps this default on
        /// load.
        /// </summary>
        private bool _ShowExitMenu = true;
        private bool _ShowViewHelpMenu = true;
        /// <summary>
        /// The doubled "Show" is part of the property name. Renaming it would change the XML
        /// attribute name and break reading existing files.
        /// </summary>
        private bool _ShowShowNavigationMenu = true;
        private bool _ShowViewUnavailableShortcutsMenu = true;

        #endregion

        #region Construction and destruction

        /// <summary>
        /// The defaults come from the field initialisers.
        /// </summary>
        public ClientMenuSettings() : base()
        {
        }

        // Creates a clone of this instance
        public ClientMenuSettings Clone()
        {
            // The copy comes from binary serialization, so this class must stay marked
            // [Serializable].
            return (ClientMenuSettings)BinarySerializationSupport.Clone(this);
        }

        #endregion

        #region Properties

        // Gets or sets whether the diagnostics menu is shown
        public bool ShowDiagnosticsMenu
        {
            // This property has no [XmlAttribute], so unlike the other flags it is written as a
            // child element.
            get
            {
                return _ShowDiagnosticsMenu;
            }
            set
            {
                _ShowDiagnosticsMenu = value;
            }
        }

        // Gets or sets whether the exit menu is shown
        [XmlAttribute()]
        public bool ShowExitMenu
        {
            get
            {
                return _ShowExitMenu;
            }
            set
            {
                _ShowExitMenu = value;
            }
        }

        // Gets or sets whether the view help menu is shown
        [XmlAttribute()]
        public bool ShowViewHelpMenu
        {
            get
            {
                return _ShowViewHelpMenu;
            }
            set
            {
                _ShowViewHelpMenu = value;
            }
        }

        // Gets or sets whether the view navigation menu is shown
        [XmlAttribute()]
        public bool ShowShowNavigationMenu
        {
            get
            {
                return _ShowShowNavigationMenu;
            }
            set
            {
                _ShowShowNavigationMenu = value;
            }
        }

        // Gets or sets whether the view available and unavailable shortcuts menu is shown
        [XmlAttribute()]
        public bool ShowViewUnavailableShortcutsMenu
        {
            get
            {
                return _ShowViewUnavailableShortcutsMenu;
            }
            set
            {
                _ShowViewUnavailableShortcutsMenu = value;
            }
        }

        #endregion
    }
}

#pragma warning restore 1591
