namespace CALSANEX.XIA.Links.Server.Model.Resources {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ShortcutsUsageData {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal ShortcutsUsageData() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALSANEX.XIA.Links.Server.Model.Resources.ShortcutsUsageData", typeof(ShortcutsUsageData).Assembly);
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
        
        internal static string ClearCache {
            get {
                return ResourceManager.GetString("ClearCache", resourceCulture);
            }
        }
        
        internal static string DeleteShortcutsUsageData {
            get {
                return ResourceManager.GetString("DeleteShortcutsUsageData", resourceCulture);
            }
        }
        
        internal static string DeleteShortcutsUsageDataException {
            get {
                return ResourceManager.GetString("DeleteShortcutsUsageDataException", resourceCulture);
            }
        }
        
        internal static string DeleteShortcutsUsageDataFile {
            get {
                return ResourceManager.GetString("DeleteShortcutsUsageDataFile", resourceCulture);
            }
        }
        
        internal static string IdentifierNotSpecifiedException {
            get {
                return ResourceManager.GetString("IdentifierNotSpecifiedException", resourceCulture);
            }
        }
        
        internal static string IncrementUsageCountException {
            get {
                return ResourceManager.GetString("IncrementUsageCountException", resourceCulture);
            }
        }
        
        internal static string LoadFromFile {
            get {
                return ResourceManager.GetString("LoadFromFile", resourceCulture);
            }
        }
        
        internal static string LoadShortcutsUsageData {
            get {
                return ResourceManager.GetString("LoadShortcutsUsageData", resourceCulture);
            }
        }
        
        internal static string LoadShortcutsUsageDataException {
            get {
                return ResourceManager.GetString("LoadShortcutsUsageDataException", resourceCulture);
            }
        }
        
        internal static string NotConfigured {
            get {
                return ResourceManager.GetString("NotConfigured", resourceCulture);
            }
        }
        
        internal static string SaveToFile {
            get {
                return ResourceManager.GetString("SaveToFile", resourceCulture);
            }
        }
    }
}
