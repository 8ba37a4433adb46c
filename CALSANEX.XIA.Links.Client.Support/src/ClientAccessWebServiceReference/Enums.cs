namespace CALSANEX.XIA.Links.Client.Support.ClientAccessWebServiceReference {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://vendor.example/xialinks/XiaLinksWebService")]
    public enum ShortcutIconSource : int {
        
        [System.Xml.Serialization.XmlEnumAttribute("Automatic")]
        Automatic = 0,
        
        [System.Xml.Serialization.XmlEnumAttribute("UnmanagedFile")]
        UnmanagedFile = 1,
        
        [System.Xml.Serialization.XmlEnumAttribute("Custom")]
        Custom = 2,
    }
}


namespace CALSANEX.XIA.Links.Client.Support.ClientAccessWebServiceReference {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://vendor.example/xialinks/XiaLinksWebService")]
    public enum ShortcutWindowStyle : int {
        
        [System.Xml.Serialization.XmlEnumAttribute("Normal")]
        Normal = 0,
        
        [System.Xml.Serialization.XmlEnumAttribute("Minimized")]
        Minimized = 1,
        
        [System.Xml.Serialization.XmlEnumAttribute("Maximized")]
        Maximized = 2,
    }
}
