namespace CALSANEX.XIA.Links.Client.Support.AdministrationWebServiceReference {
    using CALSANEX.XIA.Links.Server.Model;
    using CALSANEX.XIA.Links.Server.Model.Licensing;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="https://linksvendor.example/xialinks/ManagementWebService", ConfigurationName="AdministrationWebServiceReference.AdministrationWebServiceSoap")]
    public interface AdministrationWebServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_AuthenticatedUserName", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GET_AuthenticatedUserName();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_AuthenticatedUserName", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GET_AuthenticatedUserNameAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_IsAuthenticated", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        bool GET_IsAuthenticated();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_IsAuthenticated", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> GET_IsAuthenticatedAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/DO_ClearSystemConfigurationCache", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void DO_ClearSystemConfigurationCache();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/DO_ClearSystemConfigurationCache", ReplyAction="*")]
        System.Threading.Tasks.Task DO_ClearSystemConfigurationCacheAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_LicensingInformation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        LicensingInformation GET_LicensingInformation();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_LicensingInformation", ReplyAction="*")]
        System.Threading.Tasks.Task<LicensingInformation> GET_LicensingInformationAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_LicensingInformationXml", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        string GET_LicensingInformationXml();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_LicensingInformationXml", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GET_LicensingInformationXmlAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/DO_UploadLicenseFile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        void DO_UploadLicenseFile(string xml);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/DO_UploadLicenseFile", ReplyAction="*")]
        System.Threading.Tasks.Task DO_UploadLicenseFileAsync(string xml);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_MinimumClientVersion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Version")]
        GET_MinimumClientVersionResponse GET_MinimumClientVersion(GET_MinimumClientVersionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_MinimumClientVersion", ReplyAction="*")]
        System.Threading.Tasks.Task<GET_MinimumClientVersionResponse> GET_MinimumClientVersionAsync(GET_MinimumClientVersionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_MinimumClientVersionXml", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        string GET_MinimumClientVersionXml();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_MinimumClientVersionXml", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GET_MinimumClientVersionXmlAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_ClientsSettings", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ClientsSettings")]
        GET_ClientsSettingsResponse GET_ClientsSettings(GET_ClientsSettingsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_ClientsSettings", ReplyAction="*")]
        System.Threading.Tasks.Task<GET_ClientsSettingsResponse> GET_ClientsSettingsAsync(GET_ClientsSettingsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_ClientsSettingsXml", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        string GET_ClientsSettingsXml();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_ClientsSettingsXml", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GET_ClientsSettingsXmlAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/SET_ClientsSettings", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        SET_ClientsSettingsResponse SET_ClientsSettings(SET_ClientsSettingsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/SET_ClientsSettings", ReplyAction="*")]
        System.Threading.Tasks.Task<SET_ClientsSettingsResponse> SET_ClientsSettingsAsync(SET_ClientsSettingsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/SET_ClientsSettingsXml", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        void SET_ClientsSettingsXml(string xml);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/SET_ClientsSettingsXml", ReplyAction="*")]
        System.Threading.Tasks.Task SET_ClientsSettingsXmlAsync(string xml);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_ClientHeaderPanelImages", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ClientHeaderPanelImages")]
        GET_ClientHeaderPanelImagesResponse GET_ClientHeaderPanelImages(GET_ClientHeaderPanelImagesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_ClientHeaderPanelImages", ReplyAction="*")]
        System.Threading.Tasks.Task<GET_ClientHeaderPanelImagesResponse> GET_ClientHeaderPanelImagesAsync(GET_ClientHeaderPanelImagesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_ClientHeaderPanelImagesXml", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        string GET_ClientHeaderPanelImagesXml();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_ClientHeaderPanelImagesXml", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GET_ClientHeaderPanelImagesXmlAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/SET_ClientHeaderPanelImages", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        SET_ClientHeaderPanelImagesResponse SET_ClientHeaderPanelImages(SET_ClientHeaderPanelImagesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/SET_ClientHeaderPanelImages", ReplyAction="*")]
        System.Threading.Tasks.Task<SET_ClientHeaderPanelImagesResponse> SET_ClientHeaderPanelImagesAsync(SET_ClientHeaderPanelImagesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/SET_ClientHeaderPanelImagesXml", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        void SET_ClientHeaderPanelImagesXml(string xml);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/SET_ClientHeaderPanelImagesXml", ReplyAction="*")]
        System.Threading.Tasks.Task SET_ClientHeaderPanelImagesXmlAsync(string xml);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_ClientTitleImages", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ClientTitleImages")]
        GET_ClientTitleImagesResponse GET_ClientTitleImages(GET_ClientTitleImagesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_ClientTitleImages", ReplyAction="*")]
        System.Threading.Tasks.Task<GET_ClientTitleImagesResponse> GET_ClientTitleImagesAsync(GET_ClientTitleImagesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_ClientTitleImagesXml", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        string GET_ClientTitleImagesXml();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_ClientTitleImagesXml", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GET_ClientTitleImagesXmlAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/SET_ClientTitleImages", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        SET_ClientTitleImagesResponse SET_ClientTitleImages(SET_ClientTitleImagesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/SET_ClientTitleImages", ReplyAction="*")]
        System.Threading.Tasks.Task<SET_ClientTitleImagesResponse> SET_ClientTitleImagesAsync(SET_ClientTitleImagesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/SET_ClientTitleImagesXml", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        void SET_ClientTitleImagesXml(string xml);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/SET_ClientTitleImagesXml", ReplyAction="*")]
        System.Threading.Tasks.Task SET_ClientTitleImagesXmlAsync(string xml);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_ResolvedAccountNames", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        string[] GET_ResolvedAccountNames(string[] accountNames);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_ResolvedAccountNames", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> GET_ResolvedAccountNamesAsync(string[] accountNames);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_ResolvedSecurityIdentifiers", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        string[] GET_ResolvedSecurityIdentifiers(string[] securityIdentifiers);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_ResolvedSecurityIdentifiers", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> GET_ResolvedSecurityIdentifiersAsync(string[] securityIdentifiers);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_ResolvedAccountName", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        string GET_ResolvedAccountName(string accountName);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_ResolvedAccountName", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GET_ResolvedAccountNameAsync(string accountName);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_ServerVersion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Version")]
        GET_ServerVersionResponse GET_ServerVersion(GET_ServerVersionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_ServerVersion", ReplyAction="*")]
        System.Threading.Tasks.Task<GET_ServerVersionResponse> GET_ServerVersionAsync(GET_ServerVersionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_ServerVersionXml", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        string GET_ServerVersionXml();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_ServerVersionXml", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GET_ServerVersionXmlAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_AccountSources", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="AccountSources")]
        GET_AccountSourcesResponse GET_AccountSources(GET_AccountSourcesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_AccountSources", ReplyAction="*")]
        System.Threading.Tasks.Task<GET_AccountSourcesResponse> GET_AccountSourcesAsync(GET_AccountSourcesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_AccountSourcesXml", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        string GET_AccountSourcesXml();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_AccountSourcesXml", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GET_AccountSourcesXmlAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_Accounts", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Accounts")]
        GET_AccountsResponse GET_Accounts(GET_AccountsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_Accounts", ReplyAction="*")]
        System.Threading.Tasks.Task<GET_AccountsResponse> GET_AccountsAsync(GET_AccountsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_AccountsXml", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        string GET_AccountsXml(AccountSource accountSource, string filter);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_AccountsXml", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GET_AccountsXmlAsync(AccountSource accountSource, string filter);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_ServerSettings", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Server")]
        GET_ServerSettingsResponse GET_ServerSettings(GET_ServerSettingsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_ServerSettings", ReplyAction="*")]
        System.Threading.Tasks.Task<GET_ServerSettingsResponse> GET_ServerSettingsAsync(GET_ServerSettingsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_ServerSettingsXml", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        string GET_ServerSettingsXml();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_ServerSettingsXml", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GET_ServerSettingsXmlAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/SET_ServerSettings", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        SET_ServerSettingsResponse SET_ServerSettings(SET_ServerSettingsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/SET_ServerSettings", ReplyAction="*")]
        System.Threading.Tasks.Task<SET_ServerSettingsResponse> SET_ServerSettingsAsync(SET_ServerSettingsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/SET_ServerSettingsXml", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        void SET_ServerSettingsXml(string xml);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/SET_ServerSettingsXml", ReplyAction="*")]
        System.Threading.Tasks.Task SET_ServerSettingsXmlAsync(string xml);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_Sections", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Sections")]
        GET_SectionsResponse GET_Sections(GET_SectionsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_Sections", ReplyAction="*")]
        System.Threading.Tasks.Task<GET_SectionsResponse> GET_SectionsAsync(GET_SectionsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_SectionsXml", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        string GET_SectionsXml();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_SectionsXml", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GET_SectionsXmlAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_Section", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        SectionPackage GET_Section(System.Guid identifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_Section", ReplyAction="*")]
        System.Threading.Tasks.Task<SectionPackage> GET_SectionAsync(System.Guid identifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_SectionXml", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        string GET_SectionXml(System.Guid identifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_SectionXml", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GET_SectionXmlAsync(System.Guid identifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/SET_Section", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        void SET_Section(SectionPackage sectionPackage);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/SET_Section", ReplyAction="*")]
        System.Threading.Tasks.Task SET_SectionAsync(SectionPackage sectionPackage);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/SET_SectionXml", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        void SET_SectionXml(string xml);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/SET_SectionXml", ReplyAction="*")]
        System.Threading.Tasks.Task SET_SectionXmlAsync(string xml);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/DO_RenameSection", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        void DO_RenameSection(System.Guid identifier, string newDisplayName);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/DO_RenameSection", ReplyAction="*")]
        System.Threading.Tasks.Task DO_RenameSectionAsync(System.Guid identifier, string newDisplayName);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/DO_DeleteSection", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        void DO_DeleteSection(System.Guid identifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/DO_DeleteSection", ReplyAction="*")]
        System.Threading.Tasks.Task DO_DeleteSectionAsync(System.Guid identifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/DO_MoveSection", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        void DO_MoveSection(System.Guid identifier, System.Guid newParentSectionIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/DO_MoveSection", ReplyAction="*")]
        System.Threading.Tasks.Task DO_MoveSectionAsync(System.Guid identifier, System.Guid newParentSectionIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_SectionContainsChildSections", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        bool GET_SectionContainsChildSections(System.Guid identifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_SectionContainsChildSections", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> GET_SectionContainsChildSectionsAsync(System.Guid identifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_Shortcut", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        ShortcutPackage GET_Shortcut(System.Guid identifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_Shortcut", ReplyAction="*")]
        System.Threading.Tasks.Task<ShortcutPackage> GET_ShortcutAsync(System.Guid identifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_ShortcutXml", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        string GET_ShortcutXml(System.Guid identifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_ShortcutXml", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GET_ShortcutXmlAsync(System.Guid identifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/SET_Shortcut", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        void SET_Shortcut(ShortcutPackage shortcutPackage);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/SET_Shortcut", ReplyAction="*")]
        System.Threading.Tasks.Task SET_ShortcutAsync(ShortcutPackage shortcutPackage);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/SET_ShortcutXml", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        void SET_ShortcutXml(string xml);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/SET_ShortcutXml", ReplyAction="*")]
        System.Threading.Tasks.Task SET_ShortcutXmlAsync(string xml);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/DO_DeleteShortcut", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        void DO_DeleteShortcut(System.Guid identifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/DO_DeleteShortcut", ReplyAction="*")]
        System.Threading.Tasks.Task DO_DeleteShortcutAsync(System.Guid identifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/DO_DeleteShortcuts", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        void DO_DeleteShortcuts(System.Guid[] identifiers);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/DO_DeleteShortcuts", ReplyAction="*")]
        System.Threading.Tasks.Task DO_DeleteShortcutsAsync(System.Guid[] identifiers);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/DO_RenameShortcut", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        void DO_RenameShortcut(System.Guid identifier, string newDisplayName);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/DO_RenameShortcut", ReplyAction="*")]
        System.Threading.Tasks.Task DO_RenameShortcutAsync(System.Guid identifier, string newDisplayName);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/DO_MoveShortcut", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        void DO_MoveShortcut(System.Guid identifier, System.Guid sectionIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/DO_MoveShortcut", ReplyAction="*")]
        System.Threading.Tasks.Task DO_MoveShortcutAsync(System.Guid identifier, System.Guid sectionIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/DO_ResetSecurityInheritance", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        void DO_ResetSecurityInheritance(System.Guid sectionIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/DO_ResetSecurityInheritance", ReplyAction="*")]
        System.Threading.Tasks.Task DO_ResetSecurityInheritanceAsync(System.Guid sectionIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_ShortcutsUsageData", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        [return: System.ServiceModel.MessageParameterAttribute(Name="ShortcutsUsageData")]
        GET_ShortcutsUsageDataResponse GET_ShortcutsUsageData(GET_ShortcutsUsageDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_ShortcutsUsageData", ReplyAction="*")]
        System.Threading.Tasks.Task<GET_ShortcutsUsageDataResponse> GET_ShortcutsUsageDataAsync(GET_ShortcutsUsageDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_ShortcutsUsageDataXml", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        string GET_ShortcutsUsageDataXml();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_ShortcutsUsageDataXml", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GET_ShortcutsUsageDataXmlAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_IsTraceEnabled", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        bool GET_IsTraceEnabled();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_IsTraceEnabled", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> GET_IsTraceEnabledAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_TraceLogPath", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        string GET_TraceLogPath();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/GET_TraceLogPath", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GET_TraceLogPathAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/DO_EnableTrace", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        void DO_EnableTrace();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/DO_EnableTrace", ReplyAction="*")]
        System.Threading.Tasks.Task DO_EnableTraceAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/DO_DisableTrace", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        void DO_DisableTrace();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/DO_DisableTrace", ReplyAction="*")]
        System.Threading.Tasks.Task DO_DisableTraceAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/DO_RemoveOrphanedUserFavorites", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(GlobalizedObject))]
        void DO_RemoveOrphanedUserFavorites();
        
        [System.ServiceModel.OperationContractAttribute(Action="https://linksvendor.example/xialinks/ManagementWebService/DO_RemoveOrphanedUserFavorites", ReplyAction="*")]
        System.Threading.Tasks.Task DO_RemoveOrphanedUserFavoritesAsync();
    }
}
