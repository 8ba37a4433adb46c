namespace CALSANEX.XIA.Support.Resources {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class DirectorySupport {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal DirectorySupport() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALSANEX.XIA.Support.Resources.DirectorySupport", typeof(DirectorySupport).Assembly);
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
        
        internal static string LDAPPathEmpty {
            get {
                return ResourceManager.GetString("LDAPPathEmpty", resourceCulture);
            }
        }
        
        internal static string ConvertPathFailed {
            get {
                return ResourceManager.GetString("ConvertPathFailed", resourceCulture);
            }
        }
        
        internal static string LDAPPathInvalid {
            get {
                return ResourceManager.GetString("LDAPPathInvalid", resourceCulture);
            }
        }
        
        internal static string GetDistinguishedNameFailed {
            get {
                return ResourceManager.GetString("GetDistinguishedNameFailed", resourceCulture);
            }
        }
        
        internal static string GetDNSNameException {
            get {
                return ResourceManager.GetString("GetDNSNameException", resourceCulture);
            }
        }
        
        internal static string GetNetBIOSException {
            get {
                return ResourceManager.GetString("GetNetBIOSException", resourceCulture);
            }
        }
        
        internal static string GetNetBIOSNameException {
            get {
                return ResourceManager.GetString("GetNetBIOSNameException", resourceCulture);
            }
        }
        
        internal static string DirectoryPathDoesNotExist {
            get {
                return ResourceManager.GetString("DirectoryPathDoesNotExist", resourceCulture);
            }
        }
        
        internal static string InvalidTargetSchemaClass {
            get {
                return ResourceManager.GetString("InvalidTargetSchemaClass", resourceCulture);
            }
        }
        
        internal static string GetChildDomainsException {
            get {
                return ResourceManager.GetString("GetChildDomainsException", resourceCulture);
            }
        }
        
        internal static string GetEntryDistinguishedNameFailed {
            get {
                return ResourceManager.GetString("GetEntryDistinguishedNameFailed", resourceCulture);
            }
        }
        
        internal static string String {
            get {
                return ResourceManager.GetString("String", resourceCulture);
            }
        }
    }
}
