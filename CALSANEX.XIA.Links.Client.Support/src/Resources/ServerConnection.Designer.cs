namespace CALSANEX.XIA.Links.Client.Support.Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ServerConnection {
        
	        private static global::System.Resources.ResourceManager resourceMan;
        
	        private static global::System.Globalization.CultureInfo resourceCulture;
        
	        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
	        internal ServerConnection() {
	        }
        
	        /// <summary>
	        ///   Returns the cached ResourceManager instance used by this class.
	        /// </summary>
	        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	        internal static global::System.Resources.ResourceManager ResourceManager {
		        get {
			        if (object.ReferenceEquals(resourceMan, null)) {
				        global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALSANEX.XIA.Links.Client.Support.Resources.ServerConnection", typeof(ServerConnection).Assembly);
				        resourceMan = temp;
			        }
			        return resourceMan;
		        }
	        }
        
	        /// <summary>
	        ///   Overrides the current thread's CurrentUICulture property for all
	        ///   resource lookups using this strongly typed resource class.
	        /// </summary>
	        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	        internal static global::System.Globalization.CultureInfo Culture {
		        get {
			        return resourceCulture;
		        }
		        set {
			        resourceCulture = value;
		        }
	        }
        
	        /// <summary>
	        ///   Looks up a localized string similar to Administration Web Service Not Connected Access Exception.
	        /// </summary>
	        internal static string AdministrationWebServiceNotConnectedException {
		        get {
			        return ResourceManager.GetString("AdministrationWebServiceNotConnectedException", resourceCulture);
		        }
	        }
        
	        /// <summary>
	        ///   Looks up a localized string similar to The version of this management client ({0}) is less than the minimum version required by the server ({1}).
	        /// </summary>
	        internal static string ClientAccessClientVersionException {
		        get {
			        return ResourceManager.GetString("ClientAccessClientVersionException", resourceCulture);
		        }
	        }
        
	        /// <summary>
	        ///   Looks up a localized string similar to Client Access Web Service Not Connected Access Exception.
	        /// </summary>
	        internal static string ClientAccessWebServiceNotConnectedException {
		        get {
			        return ResourceManager.GetString("ClientAccessWebServiceNotConnectedException", resourceCulture);
		        }
	        }
        
	        /// <summary>
	        ///   Looks up a localized string similar to Exception connecting to the administration web service ({0}): {1}.
	        /// </summary>
	        internal static string ConnectAdministrationException {
		        get {
			        return ResourceManager.GetString("ConnectAdministrationException", resourceCulture);
		        }
	        }
        
	        /// <summary>
	        ///   Looks up a localized string similar to Timeout connecting to the administration web service ({0}). Request timed out; it may have completed or may still be in progress.
	        /// </summary>
	        internal static string ConnectAdministrationTimeoutException {
		        get {
			        return ResourceManager.GetString("ConnectAdministrationTimeoutException", resourceCulture);
		        }
	        }
        
	        /// <summary>
	        ///   Looks up a localized string similar to Exception connecting to the server web service ({0}): {1}.
	        /// </summary>
	        internal static string ConnectClientAccessException {
		        get {
			        return ResourceManager.GetString("ConnectClientAccessException", resourceCulture);
		        }
	        }
        
	        /// <summary>
	        ///   Looks up a localized string similar to Timeout connecting to the server web service ({0}). Request timed out; it may have completed or may still be in progress.
	        /// </summary>
	        internal static string ConnectClientAccessTimeoutException {
		        get {
			        return ResourceManager.GetString("ConnectClientAccessTimeoutException", resourceCulture);
		        }
	        }
        
	        /// <summary>
	        ///   Looks up a localized string similar to Connected to administration web service (User: {0}).
	        /// </summary>
	        internal static string ConnectedAdministrationWebService {
		        get {
			        return ResourceManager.GetString("ConnectedAdministrationWebService", resourceCulture);
		        }
	        }
        
	        /// <summary>
	        ///   Looks up a localized string similar to Connected to web service (User: {0}).
	        /// </summary>
	        internal static string ConnectedWebService {
		        get {
			        return ResourceManager.GetString("ConnectedWebService", resourceCulture);
		        }
	        }
        
	        /// <summary>
	        ///   Looks up a localized string similar to Connecting to administration web service ({0}).
	        /// </summary>
	        internal static string ConnectingAdministrationWebService {
		        get {
			        return ResourceManager.GetString("ConnectingAdministrationWebService", resourceCulture);
		        }
	        }
        
	        /// <summary>
	        ///   Looks up a localized string similar to Connecting to web service ({0}).
	        /// </summary>
	        internal static string ConnectingWebService {
		        get {
			        return ResourceManager.GetString("ConnectingWebService", resourceCulture);
		        }
	        }
        
	        /// <summary>
	        ///   Looks up a localized string similar to Checking for an auto-reconnection to web service ({0}).
	        /// </summary>
	        internal static string IsAutoReconnectAvailable {
		        get {
			        return ResourceManager.GetString("IsAutoReconnectAvailable", resourceCulture);
		        }
	        }
        
	        /// <summary>
	        ///   Looks up a localized string similar to Exception occurred while attempting to check for an auto-reconnection to web service ({0}): {1}.
	        /// </summary>
	        internal static string IsAutoReconnectAvailableException {
		        get {
			        return ResourceManager.GetString("IsAutoReconnectAvailableException", resourceCulture);
		        }
	        }
        
	        /// <summary>
	        ///   Looks up a localized string similar to Exception occurred while attempting to check for refresh: ({0}).
	        /// </summary>
	        internal static string IsRefreshAvailableException {
		        get {
			        return ResourceManager.GetString("IsRefreshAvailableException", resourceCulture);
		        }
	        }
        
	        /// <summary>
	        ///   Looks up a localized string similar to The version of this management client ({0}) is less than the minimum version required by the server ({1}).
	        /// </summary>
	        internal static string ManagementClientVersionException {
		        get {
			        return ResourceManager.GetString("ManagementClientVersionException", resourceCulture);
		        }
	        }
        
	        /// <summary>
	        ///   Looks up a localized string similar to Testing connection to web service.
	        /// </summary>
	        internal static string TestingWebServiceConnection {
		        get {
			        return ResourceManager.GetString("TestingWebServiceConnection", resourceCulture);
		        }
	        }
    }
}
