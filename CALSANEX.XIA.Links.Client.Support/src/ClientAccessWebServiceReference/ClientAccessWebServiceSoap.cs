namespace CALSANEX.XIA.Links.Client.Support.ClientAccessWebServiceReference {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="https://linksvendor.example/xialinks/XiaLinksWebService", ConfigurationName="ClientAccessWebServiceReference.ClientAccessWebServiceSoap")]
    public interface ClientAccessWebServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/XiaLinksWebService/GET_AuthenticatedUserName", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GET_AuthenticatedUserName();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/XiaLinksWebService/GET_IsAuthenticated", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool GET_IsAuthenticated();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/XiaLinksWebService/GET_MinimumClientVersionXml", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GET_MinimumClientVersionXml();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/XiaLinksWebService/GET_IsLicensed", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool GET_IsLicensed();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/XiaLinksWebService/GET_IsSystemAdministrator", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool GET_IsSystemAdministrator();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/XiaLinksWebService/GET_ShortcutUsageDataSettingsXml", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GET_ShortcutUsageDataSettingsXml();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/XiaLinksWebService/GET_CurrentClientSettingsXml", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GET_CurrentClientSettingsXml();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/XiaLinksWebService/GET_CurrentClientHeaderPanelImageXml", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GET_CurrentClientHeaderPanelImageXml();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/XiaLinksWebService/GET_CurrentClientTitleImageXml", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GET_CurrentClientTitleImageXml();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/XiaLinksWebService/GET_AvailableSectionsXml", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GET_AvailableSectionsXml();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/XiaLinksWebService/GET_AvailableSectionCustomImagesCompressedXml", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GET_AvailableSectionCustomImagesCompressedXml();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/XiaLinksWebService/GET_AvailableShortcutsXml", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GET_AvailableShortcutsXml();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/XiaLinksWebService/GET_AvailableShortcutCustomIconsCompressedXml", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GET_AvailableShortcutCustomIconsCompressedXml();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/XiaLinksWebService/GET_UserFavoritesXml", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GET_UserFavoritesXml();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/XiaLinksWebService/DO_AddUserFavorite", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void DO_AddUserFavorite(System.Guid shortcutIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/XiaLinksWebService/DO_RemoveUserFavorite", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void DO_RemoveUserFavorite(System.Guid shortcutIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/XiaLinksWebService/DO_IncrementShortcutUsageCount", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void DO_IncrementShortcutUsageCount(System.Guid authorizationIdentifier, System.Guid shortcutIdentifier);
    }
}
