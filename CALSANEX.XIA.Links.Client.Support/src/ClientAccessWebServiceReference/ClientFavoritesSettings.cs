#pragma warning disable 1591, 3009

namespace CALSANEX.XIA.Links.Client.Support.ClientAccessWebServiceReference {
    using CALSANEX.XIA.Links.Server.Model;
    
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://calsanex-solutions.com/xialinks/XiaLinksWebService")]
    public partial class ClientFavoritesSettings : GlobalSerializableBase {
        
        private bool showFavoritesField;

        private bool enableUserFavoritesField;

        private int favoritesPanelWidthField;

        private int maximumNameLengthField;

        private ClientFavoritesViewMode viewModeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ShowFavorites {
            get {
                return this.showFavoritesField;
            }
            set {
                this.showFavoritesField = value;
                this.RaisePropertyChanged("ShowFavorites");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool EnableUserFavorites {
            get {
                return this.enableUserFavoritesField;
            }
            set {
                this.enableUserFavoritesField = value;
                this.RaisePropertyChanged("EnableUserFavorites");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int FavoritesPanelWidth {
            get {
                return this.favoritesPanelWidthField;
            }
            set {
                this.favoritesPanelWidthField = value;
                this.RaisePropertyChanged("FavoritesPanelWidth");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int MaximumNameLength {
            get {
                return this.maximumNameLengthField;
            }
            set {
                this.maximumNameLengthField = value;
                this.RaisePropertyChanged("MaximumNameLength");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ClientFavoritesViewMode ViewMode {
            get {
                return this.viewModeField;
            }
            set {
                this.viewModeField = value;
                this.RaisePropertyChanged("ViewMode");
            }
        }
    }
}

#pragma warning restore 1591
