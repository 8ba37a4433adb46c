using System;
using System.Xml.Serialization;
using CALSANEX.Support;
using CALSANEX.XIA.Links.Server.Model.Resources;

namespace CALSANEX.XIA.Links.Server.Model
{
    /// <summary>
    ///   Represents the Favorites settings on the client computer
    /// </summary>
    [Serializable]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.ClientFavoritesSettings")]
    public class ClientFavoritesSettings : GlobalSerializableBase
    {
        // Private Fields
        private bool                     _ShowFavorites                = true;
        private bool                     _EnableUserFavorites          = true;
        private int                      _FavoritesPanelWidth          = 120;
        private int                      _MaximumNameLength            = 255;
        private ClientFavoritesViewMode  _ViewMode        = ClientFavoritesViewMode.LargeIcons;
    

        #region Constructor

        public ClientFavoritesSettings(){ }

        #endregion

        #region Public Methods

        public override string ToString()
        {
            // Display text reflects only ShowFavorites.
            return ShowFavorites == false ? Resources.ClientFavoritesSettings.Hidden : Resources.ClientFavoritesSettings.Visible;
        }

        /// <summary>
        ///   Creates a clone of the current object
        /// </summary>
        /// <returns>The new clone</returns>
        public ClientFavoritesSettings Clone()
        {
            // Deep copy through binary serialization.
            return (ClientFavoritesSettings)BinarySerializationSupport.Clone(this);
        }

        #endregion

        #region Public Properties

        /// <summary>
        ///   Gets/sets whether the Favorites are displayed
        /// </summary>
        [XmlAttribute]
        public bool ShowFavorites
        {
            get { return _ShowFavorites; }
            set { _ShowFavorites = value; }
        }

        /// <summary>
        ///   Gets/sets whether user favorites are enabled
        /// </summary>
        [XmlAttribute]
        public bool EnableUserFavorites
        {
            get { return _EnableUserFavorites; }
            set { _EnableUserFavorites = value; }
        }

        /// <summary>
        ///   Gets/sets the Favorites Panel Width (minimum of 120 pixels)
        /// </summary>
        [XmlAttribute]
        public int FavoritesPanelWidth
        {
            // Clamps on read and writes back, like the navigation width: a stored 80 is reported
            // and kept as 120.
            get { if (_FavoritesPanelWidth < 120) _FavoritesPanelWidth = 120; return _FavoritesPanelWidth; }
            set { _FavoritesPanelWidth = value; }
        }

        /// <summary>
        ///   Gets/sets the maximum name length
        /// </summary>
        [XmlAttribute]
        public int MaximumNameLength
        {
            get 
            { 
                // Keeps the length within 10..255 on every read, writing the clamped value back: 5
                // becomes 10 and 300 becomes 255. The setter does not validate.
                if (_MaximumNameLength < 10)
                    _MaximumNameLength = 10;

                if (_MaximumNameLength > 255)
                    _MaximumNameLength = 255;
                
                return _MaximumNameLength; 
            }
            set { _MaximumNameLength = value; }
        }

        /// <summary>
        ///   Gets/sets the ViewMode for Favorites on the client computer
        /// </summary>
        [XmlAttribute]
        public ClientFavoritesViewMode ViewMode
        {
            get { return _ViewMode; }
            set { _ViewMode = value; }
        }

        #endregion
    }
}
