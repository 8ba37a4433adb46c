using System;
using System.Xml.Serialization;
using CALSANEX.Support;
using CALSANEX.XIA.Links.Server.Model.Resources;

namespace CALSANEX.XIA.Links.Server.Model
{
    /// <summary>
    ///   Represents the Navigation settings on the client computer
    /// </summary>
    [Serializable]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.ClientNavigationSettings")]
    public class ClientNavigationSettings : GlobalSerializableBase
    {
        // Private Fields
        private bool                  _FixNavigationPanelWidth    = false;
        private bool                  _UseRightToLeftLayout       = false;
        private bool                  _ShowNavigation             = true;
        private int                   _NavigationPanelWidth       = 200;
    

        #region Constructor

        public ClientNavigationSettings(){ }

        #endregion

        #region Public Methods

        /// <summary>
        ///   Creates a clone of the current object
        /// </summary>
        /// <returns>The new clone</returns>
        public ClientNavigationSettings Clone()
        {
            // Deep copy through binary serialization.
            return (ClientNavigationSettings)BinarySerializationSupport.Clone(this);
        }

        public override string ToString()
        {
            // Display text reflects only ShowNavigation; the width and layout options are not part
            // of it.
            return ShowNavigation == false ? Resources.ClientNavigationSettings.Hidden : Resources.ClientNavigationSettings.Visible;
        }

        #endregion

        #region Public Properties

        /// <summary>
        ///   Gets/sets whether the Navigation is displayed
        /// </summary>
        [XmlAttribute]
        public bool ShowNavigation
        {
            get { return _ShowNavigation; }
            set { _ShowNavigation = value; }
        }

        /// <summary>
        ///   Gets/sets whether the Navigation Panel Width is fix
        /// </summary>
        [XmlAttribute]
        public bool FixNavigationPanelWidth
        {
            get { return _FixNavigationPanelWidth; }
            set { _FixNavigationPanelWidth = value; }
        }

        /// <summary>
        ///   Gets/sets the Navigation Panel Width (minimum of 100 pixels)
        /// </summary>
        [XmlAttribute]
        public int NavigationPanelWidth
        {
            // Reading clamps the stored field and writes the clamped value back, so a stored 50
            // becomes 100 and stays 100 for later reads and serialization. The setter accepts any
            // value, so clamping only happens on read.
            get { if (_NavigationPanelWidth < 100) _NavigationPanelWidth = 100; return _NavigationPanelWidth; }
            set { _NavigationPanelWidth = value; }
        }

        /// <summary>
        ///   Gets/sets whether the right-to-left layout style is applied
        /// </summary>
        [XmlAttribute]
        public bool UseRightToLeftLayout
        {
            get { return _UseRightToLeftLayout; }
            set { _UseRightToLeftLayout = value; }
        }
        #endregion
    }
}
