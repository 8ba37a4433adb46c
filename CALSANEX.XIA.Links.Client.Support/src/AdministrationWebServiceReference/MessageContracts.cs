namespace CALSANEX.XIA.Links.Client.Support.AdministrationWebServiceReference {
    using CALSANEX.Support;
    using CALSANEX.XIA.Links.Server.Model;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GET_MinimumClientVersion", WrapperNamespace="https://linksvendor.example/xialinks/ManagementWebService", IsWrapped=true)]
    public partial class GET_MinimumClientVersionRequest {
        
        public GET_MinimumClientVersionRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GET_MinimumClientVersionResponse", WrapperNamespace="https://linksvendor.example/xialinks/ManagementWebService", IsWrapped=true)]
    public partial class GET_MinimumClientVersionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://linksvendor.example/xialinks/ManagementWebService", Order=0)]
        public SerializableVersion Version;
        
        public GET_MinimumClientVersionResponse() {
        }
        
        public GET_MinimumClientVersionResponse(SerializableVersion Version) {
            this.Version = Version;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GET_ClientsSettings", WrapperNamespace="https://linksvendor.example/xialinks/ManagementWebService", IsWrapped=true)]
    public partial class GET_ClientsSettingsRequest {
        
        public GET_ClientsSettingsRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GET_ClientsSettingsResponse", WrapperNamespace="https://linksvendor.example/xialinks/ManagementWebService", IsWrapped=true)]
    public partial class GET_ClientsSettingsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://linksvendor.example/xialinks/ManagementWebService", Order=0)]
        public ClientsSettings ClientsSettings;
        
        public GET_ClientsSettingsResponse() {
        }
        
        public GET_ClientsSettingsResponse(ClientsSettings ClientsSettings) {
            this.ClientsSettings = ClientsSettings;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SET_ClientsSettings", WrapperNamespace="https://linksvendor.example/xialinks/ManagementWebService", IsWrapped=true)]
    public partial class SET_ClientsSettingsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://linksvendor.example/xialinks/ManagementWebService", Order=0)]
        public ClientsSettings ClientsSettings;
        
        public SET_ClientsSettingsRequest() {
        }
        
        public SET_ClientsSettingsRequest(ClientsSettings ClientsSettings) {
            this.ClientsSettings = ClientsSettings;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SET_ClientsSettingsResponse", WrapperNamespace="https://linksvendor.example/xialinks/ManagementWebService", IsWrapped=true)]
    public partial class SET_ClientsSettingsResponse {
        
        public SET_ClientsSettingsResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GET_ClientHeaderPanelImages", WrapperNamespace="https://linksvendor.example/xialinks/ManagementWebService", IsWrapped=true)]
    public partial class GET_ClientHeaderPanelImagesRequest {
        
        public GET_ClientHeaderPanelImagesRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GET_ClientHeaderPanelImagesResponse", WrapperNamespace="https://linksvendor.example/xialinks/ManagementWebService", IsWrapped=true)]
    public partial class GET_ClientHeaderPanelImagesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://linksvendor.example/xialinks/ManagementWebService", Order=0)]
        public ClientHeaderPanelImages ClientHeaderPanelImages;
        
        public GET_ClientHeaderPanelImagesResponse() {
        }
        
        public GET_ClientHeaderPanelImagesResponse(ClientHeaderPanelImages ClientHeaderPanelImages) {
            this.ClientHeaderPanelImages = ClientHeaderPanelImages;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SET_ClientHeaderPanelImages", WrapperNamespace="https://linksvendor.example/xialinks/ManagementWebService", IsWrapped=true)]
    public partial class SET_ClientHeaderPanelImagesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://linksvendor.example/xialinks/ManagementWebService", Order=0)]
        public ClientHeaderPanelImages ClientHeaderPanelImages;
        
        public SET_ClientHeaderPanelImagesRequest() {
        }
        
        public SET_ClientHeaderPanelImagesRequest(ClientHeaderPanelImages ClientHeaderPanelImages) {
            this.ClientHeaderPanelImages = ClientHeaderPanelImages;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SET_ClientHeaderPanelImagesResponse", WrapperNamespace="https://linksvendor.example/xialinks/ManagementWebService", IsWrapped=true)]
    public partial class SET_ClientHeaderPanelImagesResponse {
        
        public SET_ClientHeaderPanelImagesResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GET_ClientTitleImages", WrapperNamespace="https://linksvendor.example/xialinks/ManagementWebService", IsWrapped=true)]
    public partial class GET_ClientTitleImagesRequest {
        
        public GET_ClientTitleImagesRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GET_ClientTitleImagesResponse", WrapperNamespace="https://linksvendor.example/xialinks/ManagementWebService", IsWrapped=true)]
    public partial class GET_ClientTitleImagesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://linksvendor.example/xialinks/ManagementWebService", Order=0)]
        public ClientTitleImages ClientTitleImages;
        
        public GET_ClientTitleImagesResponse() {
        }
        
        public GET_ClientTitleImagesResponse(ClientTitleImages ClientTitleImages) {
            this.ClientTitleImages = ClientTitleImages;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SET_ClientTitleImages", WrapperNamespace="https://linksvendor.example/xialinks/ManagementWebService", IsWrapped=true)]
    public partial class SET_ClientTitleImagesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://linksvendor.example/xialinks/ManagementWebService", Order=0)]
        public ClientTitleImages ClientTitleImages;
        
        public SET_ClientTitleImagesRequest() {
        }
        
        public SET_ClientTitleImagesRequest(ClientTitleImages ClientTitleImages) {
            this.ClientTitleImages = ClientTitleImages;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SET_ClientTitleImagesResponse", WrapperNamespace="https://linksvendor.example/xialinks/ManagementWebService", IsWrapped=true)]
    public partial class SET_ClientTitleImagesResponse {
        
        public SET_ClientTitleImagesResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GET_ServerVersion", WrapperNamespace="https://linksvendor.example/xialinks/ManagementWebService", IsWrapped=true)]
    public partial class GET_ServerVersionRequest {
        
        public GET_ServerVersionRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GET_ServerVersionResponse", WrapperNamespace="https://linksvendor.example/xialinks/ManagementWebService", IsWrapped=true)]
    public partial class GET_ServerVersionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://linksvendor.example/xialinks/ManagementWebService", Order=0)]
        public SerializableVersion Version;
        
        public GET_ServerVersionResponse() {
        }
        
        public GET_ServerVersionResponse(SerializableVersion Version) {
            this.Version = Version;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GET_AccountSources", WrapperNamespace="https://linksvendor.example/xialinks/ManagementWebService", IsWrapped=true)]
    public partial class GET_AccountSourcesRequest {
        
        public GET_AccountSourcesRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GET_AccountSourcesResponse", WrapperNamespace="https://linksvendor.example/xialinks/ManagementWebService", IsWrapped=true)]
    public partial class GET_AccountSourcesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://linksvendor.example/xialinks/ManagementWebService", Order=0)]
        public AccountSources AccountSources;
        
        public GET_AccountSourcesResponse() {
        }
        
        public GET_AccountSourcesResponse(AccountSources AccountSources) {
            this.AccountSources = AccountSources;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GET_Accounts", WrapperNamespace="https://linksvendor.example/xialinks/ManagementWebService", IsWrapped=true)]
    public partial class GET_AccountsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://linksvendor.example/xialinks/ManagementWebService", Order=0)]
        public AccountSource accountSource;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://linksvendor.example/xialinks/ManagementWebService", Order=1)]
        public string filter;
        
        public GET_AccountsRequest() {
        }
        
        public GET_AccountsRequest(AccountSource accountSource, string filter) {
            this.accountSource = accountSource;
            this.filter = filter;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GET_AccountsResponse", WrapperNamespace="https://linksvendor.example/xialinks/ManagementWebService", IsWrapped=true)]
    public partial class GET_AccountsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://linksvendor.example/xialinks/ManagementWebService", Order=0)]
        public Accounts Accounts;
        
        public GET_AccountsResponse() {
        }
        
        public GET_AccountsResponse(Accounts Accounts) {
            this.Accounts = Accounts;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GET_ServerSettings", WrapperNamespace="https://linksvendor.example/xialinks/ManagementWebService", IsWrapped=true)]
    public partial class GET_ServerSettingsRequest {
        
        public GET_ServerSettingsRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GET_ServerSettingsResponse", WrapperNamespace="https://linksvendor.example/xialinks/ManagementWebService", IsWrapped=true)]
    public partial class GET_ServerSettingsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://linksvendor.example/xialinks/ManagementWebService", Order=0)]
        public ServerSettings Server;
        
        public GET_ServerSettingsResponse() {
        }
        
        public GET_ServerSettingsResponse(ServerSettings Server) {
            this.Server = Server;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SET_ServerSettings", WrapperNamespace="https://linksvendor.example/xialinks/ManagementWebService", IsWrapped=true)]
    public partial class SET_ServerSettingsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://linksvendor.example/xialinks/ManagementWebService", Order=0)]
        public ServerSettings Server;
        
        public SET_ServerSettingsRequest() {
        }
        
        public SET_ServerSettingsRequest(ServerSettings Server) {
            this.Server = Server;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SET_ServerSettingsResponse", WrapperNamespace="https://linksvendor.example/xialinks/ManagementWebService", IsWrapped=true)]
    public partial class SET_ServerSettingsResponse {
        
        public SET_ServerSettingsResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GET_Sections", WrapperNamespace="https://linksvendor.example/xialinks/ManagementWebService", IsWrapped=true)]
    public partial class GET_SectionsRequest {
        
        public GET_SectionsRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GET_SectionsResponse", WrapperNamespace="https://linksvendor.example/xialinks/ManagementWebService", IsWrapped=true)]
    public partial class GET_SectionsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://linksvendor.example/xialinks/ManagementWebService", Order=0)]
        public Sections Sections;
        
        public GET_SectionsResponse() {
        }
        
        public GET_SectionsResponse(Sections Sections) {
            this.Sections = Sections;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GET_ShortcutsUsageData", WrapperNamespace="https://linksvendor.example/xialinks/ManagementWebService", IsWrapped=true)]
    public partial class GET_ShortcutsUsageDataRequest {
        
        public GET_ShortcutsUsageDataRequest() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GET_ShortcutsUsageDataResponse", WrapperNamespace="https://linksvendor.example/xialinks/ManagementWebService", IsWrapped=true)]
    public partial class GET_ShortcutsUsageDataResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://linksvendor.example/xialinks/ManagementWebService", Order=0)]
        public ShortcutsUsageData ShortcutsUsageData;
        
        public GET_ShortcutsUsageDataResponse() {
        }
        
        public GET_ShortcutsUsageDataResponse(ShortcutsUsageData ShortcutsUsageData) {
            this.ShortcutsUsageData = ShortcutsUsageData;
        }
    }
}
