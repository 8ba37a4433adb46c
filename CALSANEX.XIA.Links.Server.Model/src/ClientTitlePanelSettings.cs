using System;
using System.Drawing;
using System.Xml.Serialization;
using CALSANEX.Support;
using CALSANEX.XIA.Links.Server.Model.Resources;

namespace CALSANEX.XIA.Links.Server.Model
{
    /// <summary>
    ///   Represents the Title Panel settings on the client computer
    /// </summary>
    [Serializable]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.ClientTitlePanelSettings")]
    public class ClientTitlePanelSettings : GlobalSerializableBase
    {
        // Private Fields
        private bool                  _ShowInSections             = true;
        /// <summary>
        /// Default title text color, used until a configuration supplies its own value.
        /// </summary>
        private SerializableColor     _TitleTextColor             = new SerializableColor(Color.FromArgb(43, 87, 154));


        #region Constructor

        /// <summary>
        /// Parameterless constructor kept so XML and binary serialization can create the object;
        /// the field initializers supply every default.
        /// </summary>
        public ClientTitlePanelSettings(){ }

        #endregion

        #region Public Methods

        /// <summary>
        /// Display text shows only whether the title panel appears in sections, not the color.
        /// </summary>
        public override string ToString()
        {
            return ShowInSections == false ? Resources.ClientTitlePanelSettings.ShowInSectionsDisabledTitle : Resources.ClientTitlePanelSettings.ShowInSectionsTitle;
        }

        /// <summary>
        ///   Creates a clone of the current object
        /// </summary>
        /// <returns>The new clone</returns>
        public ClientTitlePanelSettings Clone()
        {
            // Deep copy through binary serialization, so the clone shares no mutable state such as
            // the color with this instance.
            return (ClientTitlePanelSettings)BinarySerializationSupport.Clone(this);
        }

        #endregion

        #region Public Properties

        /// <summary>
        ///   Gets/sets whether the title panel is shown in the sections
        /// </summary>
        [XmlAttribute]
        public bool ShowInSections
        {
            get { return _ShowInSections; }
            set { _ShowInSections = value; }
        }

        /// <summary>
        ///   Gets/sets the Title Text Color
        /// </summary>
        public SerializableColor TitleTextColor
        {
            get { return _TitleTextColor; }
            set { _TitleTextColor = value; }
        }

        #endregion
    }
}
