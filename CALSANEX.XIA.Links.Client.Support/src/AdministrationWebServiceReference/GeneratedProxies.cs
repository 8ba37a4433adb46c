namespace CALSANEX.XIA.Links.Client.Support.AdministrationWebServiceReference {
    using CALSANEX.XIA.Links.Server.Model;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://calsanex-solutions.com/xialinks/ManagementWebService")]
    public class ClientFavoritesSettings : GlobalSerializableBase {
        
        private bool showFavoritesField;
        
        private bool enableUserFavoritesField;
        
        private int favoritesPanelWidthField;
        
        private int maximumNameLengthField;
        
        private ClientFavoritesViewMode viewModeField;
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://calsanex-solutions.com/xialinks/ManagementWebService")]
    public class ClientDragAndDropSettings : GlobalSerializableBase {
        
        private bool enableFromClientMachineField;
        
        private bool enableToClientMachineField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool EnableFromClientMachine {
            get {
                return this.enableFromClientMachineField;
            }
            set {
                this.enableFromClientMachineField = value;
                this.RaisePropertyChanged("EnableFromClientMachine");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool EnableToClientMachine {
            get {
                return this.enableToClientMachineField;
            }
            set {
                this.enableToClientMachineField = value;
                this.RaisePropertyChanged("EnableToClientMachine");
            }
        }
    }
}
