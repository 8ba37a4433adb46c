namespace CALSANEX.XIA.Links.Server.Support.Resources {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ShortcutUsageDataSupport {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal ShortcutUsageDataSupport() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALSANEX.XIA.Links.Server.Support.Resources.ShortcutUsageDataSupport", typeof(ShortcutUsageDataSupport).Assembly);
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
        
        internal static string AuthorizationIdentifierException {
            get {
                return ResourceManager.GetString("AuthorizationIdentifierException", resourceCulture);
            }
        }
        
        internal static string ShortcutUsageDataDisabledException {
            get {
                return ResourceManager.GetString("ShortcutUsageDataDisabledException", resourceCulture);
            }
        }
        
        internal static string ShortcutNotFoundException {
            get {
                return ResourceManager.GetString("ShortcutNotFoundException", resourceCulture);
            }
        }
        
        internal static string ShortcutDisabledException {
            get {
                return ResourceManager.GetString("ShortcutDisabledException", resourceCulture);
            }
        }
        
        internal static string ShortcutAccessDeniedException {
            get {
                return ResourceManager.GetString("ShortcutAccessDeniedException", resourceCulture);
            }
        }
        
        internal static string IncrementShortcutUsageCount {
            get {
                return ResourceManager.GetString("IncrementShortcutUsageCount", resourceCulture);
            }
        }
        
        internal static string IncrementShortcutUsageCountException {
            get {
                return ResourceManager.GetString("IncrementShortcutUsageCountException", resourceCulture);
            }
        }
    }
}
