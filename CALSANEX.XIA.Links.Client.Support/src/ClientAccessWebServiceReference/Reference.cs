#pragma warning disable 1591

namespace CALSANEX.XIA.Links.Client.Support.ClientAccessWebServiceReference {
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GlobalSerializableBase))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://calsanex-solutions.com/xialinks/XiaLinksWebService")]
    public abstract partial class GlobalizedObject : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClientLocalizationValues))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClientLocalizationSettings))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClientFavoritesSettings))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ClientSettings))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SerializableVersion))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://calsanex-solutions.com/xialinks/XiaLinksWebService")]
    public abstract partial class GlobalSerializableBase : GlobalizedObject {
    }
}

#pragma warning restore 1591
