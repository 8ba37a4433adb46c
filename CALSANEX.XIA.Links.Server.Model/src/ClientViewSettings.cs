using System;
using System.Xml.Serialization;
using CALSANEX.Support;

namespace CALSANEX.XIA.Links.Server.Model
{
    /// <summary>
    ///   Represents the default view on the client computer
    /// </summary>
    [Serializable]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.ClientViewSettings")]
    public class ClientViewSettings : GlobalSerializableBase
    {
        // Private Fields
        private bool                  _AllowChangeViewMode        = true;
        /// <summary>
        /// Default description is taken from localized resources when the object is created, so it
        /// follows the culture current at that time.
        /// </summary>
        private string                _AllShortcutsSectionDescription = Resources.ClientViewSettings.AllShortcutsSectionDescriptionDefaultValue;
        private ClientViewMode        _DefaultViewMode            = ClientViewMode.Tiles;
        /// <summary>
        /// Guid.Empty means no default section has been chosen.
        /// </summary>
        private Guid                  _DefaultSectionIdentifier   = Guid.Empty;
        private string                _FontName                   = "Segoe UI";
        private bool                  _HideEmptySections          = true;
        private bool                  _ShowAllShortcutsSection    = true;
    

        #region Constructor

        public ClientViewSettings(){ }

        #endregion

        #region Public Methods

        /// <summary>
        ///   Creates a clone of the current object
        /// </summary>
        /// <returns>The new clone</returns>
        public ClientViewSettings Clone()
        {
            // Deep copy through binary serialization.
            return (ClientViewSettings)BinarySerializationSupport.Clone(this);
        }
        #endregion

        #region Public Properties

        /// <summary>
        ///   Gets/sets whether the user is allowed to change the View Mode
        /// </summary>
        [XmlAttribute]
        public bool AllowChangeViewMode
        {
            get { return _AllowChangeViewMode; }
            set { _AllowChangeViewMode = value; }
        }

        /// <summary>
        ///   Gets/sets the description text for the All Shortcuts section
        /// </summary>
        [XmlAttribute]
        public string AllShortcutsSectionDescription
        {
            get { return _AllShortcutsSectionDescription; }
            set { _AllShortcutsSectionDescription = value; }
        }

        /// <summary>
        ///   Gets/sets the default View Mode
        /// </summary>
        [XmlAttribute]
        public ClientViewMode DefaultViewMode
        {
            get { return _DefaultViewMode; }
            set { _DefaultViewMode = value; }
        }

        /// <summary>
        ///   Gets/sets the identifier of the default section displayable on the client computer
        /// </summary>
        [XmlAttribute]
        public Guid DefaultSectionIdentifier
        {
            get { return _DefaultSectionIdentifier; }
            set { _DefaultSectionIdentifier = value; }
        }

        /// <summary>
        ///   Gets/sets the name of the font used for the shortcut images
        /// </summary>
        [XmlAttribute]
        public string FontName
        {
            // A null or empty font name falls back to "Segoe UI" and is stored, so this never
            // returns null or empty.
            get { if (string.IsNullOrEmpty(_FontName)) _FontName = "Segoe UI"; return _FontName; }
            set { _FontName = value; }
        }

        /// <summary>
        ///   Gets/sets whether the client view hides empty sections
        /// </summary>
        [XmlAttribute]
        public bool HideEmptySections
        {
            get { return _HideEmptySections; }
            set { _HideEmptySections = value; }
        }

        /// <summary>
        ///   Gets/sets whether the All Shortcuts section is shown
        /// </summary>
        [XmlAttribute]
        public bool ShowAllShortcutsSection
        {
            get { return _ShowAllShortcutsSection; }
            set { _ShowAllShortcutsSection = value; }
        }

        #endregion
    }
}
