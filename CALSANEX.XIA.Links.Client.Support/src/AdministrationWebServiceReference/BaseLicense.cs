#pragma warning disable 1591

namespace CALSANEX.XIA.Links.Client.Support.AdministrationWebServiceReference {
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XiaLinksEnterpriseLicense))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://calsanex-solutions.com/xialinks/ManagementWebService")]
    public abstract partial class BaseLicense : GlobalSerializableBase {
    }
}

#pragma warning restore 1591
