namespace CALSANEX.Support.Resources.PowerShell {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SerializablePowerShellConnectionSettings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal SerializablePowerShellConnectionSettings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALSANEX.Support.Resources.PowerShell.SerializablePowerShellConnectionSettings", typeof(SerializablePowerShellConnectionSettings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AutomaticConnection {
            get {
                return ResourceManager.GetString("AutomaticConnection", resourceCulture);
            }
        }
        
        internal static string HttpConnection {
            get {
                return ResourceManager.GetString("HttpConnection", resourceCulture);
            }
        }
        
        internal static string HttpsConnection {
            get {
                return ResourceManager.GetString("HttpsConnection", resourceCulture);
            }
        }
        
        internal static string SerializablePowerShellConnectionSettingsString {
            get {
                return ResourceManager.GetString("SerializablePowerShellConnectionSettingsString", resourceCulture);
            }
        }
        
        internal static string AlwaysUseRemoting {
            get {
                return ResourceManager.GetString("AlwaysUseRemoting", resourceCulture);
            }
        }
        
        internal static string AlwaysUseRemotingDescription {
            get {
                return ResourceManager.GetString("AlwaysUseRemotingDescription", resourceCulture);
            }
        }
        
        internal static string AuthenticationMechanism {
            get {
                return ResourceManager.GetString("AuthenticationMechanism", resourceCulture);
            }
        }
        
        internal static string AuthenticationMechanismDescription {
            get {
                return ResourceManager.GetString("AuthenticationMechanismDescription", resourceCulture);
            }
        }
        
        internal static string HttpPort {
            get {
                return ResourceManager.GetString("HttpPort", resourceCulture);
            }
        }
        
        internal static string HttpPortDescription {
            get {
                return ResourceManager.GetString("HttpPortDescription", resourceCulture);
            }
        }
        
        internal static string HttpsPort {
            get {
                return ResourceManager.GetString("HttpsPort", resourceCulture);
            }
        }
        
        internal static string HttpsPortDescription {
            get {
                return ResourceManager.GetString("HttpsPortDescription", resourceCulture);
            }
        }
        
        internal static string IgnoreCertificateIssues {
            get {
                return ResourceManager.GetString("IgnoreCertificateIssues", resourceCulture);
            }
        }
        
        internal static string IgnoreCertificateIssuesDescription {
            get {
                return ResourceManager.GetString("IgnoreCertificateIssuesDescription", resourceCulture);
            }
        }
        
        internal static string IsDefaultShellUri {
            get {
                return ResourceManager.GetString("IsDefaultShellUri", resourceCulture);
            }
        }
        
        internal static string IsDefaultShellUriDescription {
            get {
                return ResourceManager.GetString("IsDefaultShellUriDescription", resourceCulture);
            }
        }
        
        internal static string MaximumConnectionRedirectionCount {
            get {
                return ResourceManager.GetString("MaximumConnectionRedirectionCount", resourceCulture);
            }
        }
        
        internal static string MaximumConnectionRedirectionCountDescription {
            get {
                return ResourceManager.GetString("MaximumConnectionRedirectionCountDescription", resourceCulture);
            }
        }
        
        internal static string OpenTimeout {
            get {
                return ResourceManager.GetString("OpenTimeout", resourceCulture);
            }
        }
        
        internal static string OpenTimeoutDescription {
            get {
                return ResourceManager.GetString("OpenTimeoutDescription", resourceCulture);
            }
        }
        
        internal static string OperationTimeout {
            get {
                return ResourceManager.GetString("OperationTimeout", resourceCulture);
            }
        }
        
        internal static string OperationTimeoutDescription {
            get {
                return ResourceManager.GetString("OperationTimeoutDescription", resourceCulture);
            }
        }
        
        internal static string Path {
            get {
                return ResourceManager.GetString("Path", resourceCulture);
            }
        }
        
        internal static string PathDescription {
            get {
                return ResourceManager.GetString("PathDescription", resourceCulture);
            }
        }
        
        internal static string Protocol {
            get {
                return ResourceManager.GetString("Protocol", resourceCulture);
            }
        }
        
        internal static string ProtocolDescription {
            get {
                return ResourceManager.GetString("ProtocolDescription", resourceCulture);
            }
        }
        
        internal static string ShellUri {
            get {
                return ResourceManager.GetString("ShellUri", resourceCulture);
            }
        }
        
        internal static string ShellUriDescription {
            get {
                return ResourceManager.GetString("ShellUriDescription", resourceCulture);
            }
        }
        
        internal static string Automatic {
            get {
                return ResourceManager.GetString("Automatic", resourceCulture);
            }
        }
        
        internal static string Http {
            get {
                return ResourceManager.GetString("Http", resourceCulture);
            }
        }
        
        internal static string Https {
            get {
                return ResourceManager.GetString("Https", resourceCulture);
            }
        }
        
        internal static string Basic {
            get {
                return ResourceManager.GetString("Basic", resourceCulture);
            }
        }
        
        internal static string Negotiate {
            get {
                return ResourceManager.GetString("Negotiate", resourceCulture);
            }
        }
        
        internal static string Kerberos {
            get {
                return ResourceManager.GetString("Kerberos", resourceCulture);
            }
        }
    }
}
