using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Xml.Serialization;
using CALSANEX.Support;
using CALSANEX.XIA.Links.Server.Model.Resources;

namespace CALSANEX.XIA.Links.Server.Model
{
    /// <summary>
    ///   Represents the Home Page settings on the client computer
    /// </summary>
    [Serializable]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.ClientHomePageSettings")]
    public class ClientHomePageSettings : GlobalSerializableBase
    {
        // Private Fields
        private bool                  _Enabled                    = true;
        /// <summary>
        /// Title and description defaults are localized resource strings taken when the object is
        /// created.
        /// </summary>
        private string                _Title                      = Resources.ClientHomePageSettings.DefaultTitleText;
        private string                _Description                = Resources.ClientHomePageSettings.DefaultDescriptionText;
    

        #region Constructor

        public ClientHomePageSettings(){ }

        #endregion

        #region Public Methods

        public override string ToString()
        {
            // Display text reflects only whether the home page is enabled.
            return Enabled == false ? Resources.ClientHomePageSettings.DisabledTitle : Resources.ClientHomePageSettings.EnabledTitle;
        }

        /// <summary>
        ///   Creates a clone of the current object
        /// </summary>
        /// <returns>The new clone</returns>
        public ClientHomePageSettings Clone()
        {
            // Deep copy through binary serialization.
            return (ClientHomePageSettings)BinarySerializationSupport.Clone(this);
        }

        #endregion

        #region Public Properties

        /// <summary>
        ///   Gets/sets whether the home page is displayed
        /// </summary>
        [XmlAttribute]
        public bool Enabled
        {
            get { return _Enabled; }
            set { _Enabled = value; }
        }

        /// <summary>
        ///   Gets/sets the title for the Home Page
        /// </summary>
        [XmlAttribute]
        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }

        /// <summary>
        ///   Gets/sets the description for the Home Page
        /// </summary>
        [XmlAttribute]
        [Editor(typeof(MultilineStringEditor), typeof(UITypeEditor))]
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        #endregion
    }
}
