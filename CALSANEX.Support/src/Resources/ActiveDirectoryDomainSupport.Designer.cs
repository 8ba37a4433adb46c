namespace CALSANEX.Support.Resources {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ActiveDirectoryDomainSupport {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal ActiveDirectoryDomainSupport() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALSANEX.Support.Resources.ActiveDirectoryDomainSupport", typeof(ActiveDirectoryDomainSupport).Assembly);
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
        
        internal static string DomainFunctionalityUnknownException {
            get {
                return ResourceManager.GetString("DomainFunctionalityUnknownException", resourceCulture);
            }
        }
        
        internal static string ForestFunctionalityUnknownException {
            get {
                return ResourceManager.GetString("ForestFunctionalityUnknownException", resourceCulture);
            }
        }
        
        internal static string GetChildDomainNamesException {
            get {
                return ResourceManager.GetString("GetChildDomainNamesException", resourceCulture);
            }
        }
        
        internal static string GetDomainFunctionalLevel {
            get {
                return ResourceManager.GetString("GetDomainFunctionalLevel", resourceCulture);
            }
        }
        
        internal static string GetDomainFunctionalLevelDefaultException {
            get {
                return ResourceManager.GetString("GetDomainFunctionalLevelDefaultException", resourceCulture);
            }
        }
        
        internal static string GetForestFunctionalLevelDefaultException {
            get {
                return ResourceManager.GetString("GetForestFunctionalLevelDefaultException", resourceCulture);
            }
        }
        
        internal static string GetForestFunctionalLevelException {
            get {
                return ResourceManager.GetString("GetForestFunctionalLevelException", resourceCulture);
            }
        }
    }
}
