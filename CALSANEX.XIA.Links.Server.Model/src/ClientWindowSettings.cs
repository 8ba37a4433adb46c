using System;
using System.Xml.Serialization;
using CALSANEX.Support;
using CALSANEX.XIA.Links.Server.Model.Resources;

namespace CALSANEX.XIA.Links.Server.Model
{
    /// <summary>
    ///   Represents the Window settings on the client computer
    /// </summary>
    [Serializable]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.ClientWindowSettings")]
    public class ClientWindowSettings : GlobalSerializableBase
    {
        // Private Fields
        private bool                  _SaveWindowSize             = false;
        private ClientWindowState     _WindowState                = ClientWindowState.Normal;
        private int                   _Width                      = 1024;
        private int                   _Height                     = 768;
        private bool                  _ShowCloseButton            = true;
        /// <summary>
        /// Default title comes from localized resources at construction time.
        /// </summary>
        private string                _TitleBarText               = Resources.ClientWindowSettings.DefaultTitleBarText;
    

        #region Constructor

        public ClientWindowSettings(){ }

        #endregion

        #region Public Methods

        /// <summary>
        ///   Creates a clone of the current object
        /// </summary>
        /// <returns>The new clone</returns>
        public ClientWindowSettings Clone()
        {
            // Deep copy through binary serialization.
            return (ClientWindowSettings)BinarySerializationSupport.Clone(this);
        }

        #endregion

        #region Public Properties

        /// <summary>
        ///   Gets/sets the Width of the Links window (minimum of 750 pixels)
        /// </summary>
        [XmlAttribute]
        public int Width
        {
            // Unlike the panel widths, the minimum is applied only to the returned value; the
            // field keeps whatever was set, so a stored 600 reads as 750 but is not overwritten.
            get { if (_Width < 750) return 750; return _Width; }
            set { _Width = value; }
        }

        /// <summary>
        ///   Gets/sets the Height of the Links window (minimum of 450 pixels)
        /// </summary>
        [XmlAttribute]
        public int Height
        {
            // Same read-only minimum as Width: a stored 300 reads as 450 and the field stays 300.
            get { if (_Height < 450) return 450; return _Height; }
            set { _Height = value; }
        }

        /// <summary>
        ///   Gets/sets whether the size of the Links window is saved when it is closed
        /// </summary>
        [XmlAttribute]
        public bool SaveWindowSize
        {
            get { return _SaveWindowSize; }
            set { _SaveWindowSize = value; }
        }

        /// <summary>
        ///   Gets/sets whether the close button of the Links window is shown
        /// </summary>
        [XmlAttribute]
        public bool ShowCloseButton
        {
            get { return _ShowCloseButton; }
            set { _ShowCloseButton = value; }
        }

        /// <summary>
        ///   Gets/sets the generic title bar text
        /// </summary>
        [XmlAttribute]
        public string TitleBarText
        {
            get { return _TitleBarText; }
            set { _TitleBarText = value; }
        }

        /// <summary>
        ///   Gets/sets the Window State of the Links window
        /// </summary>
        [XmlAttribute]
        public ClientWindowState WindowState
        {
            get { return _WindowState; }
            set { _WindowState = value; }
        }

        #endregion
    }
}
