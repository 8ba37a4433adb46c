namespace CALSANEX.XIA.Links.Client.Support.Resources {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ShortcutExporter {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal ShortcutExporter() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALSANEX.XIA.Links.Client.Support.Resources.ShortcutExporter", typeof(ShortcutExporter).Assembly);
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
        
        internal static string Export {
            get {
                return ResourceManager.GetString("Export", resourceCulture);
            }
        }
        
        internal static string ExportException {
            get {
                return ResourceManager.GetString("ExportException", resourceCulture);
            }
        }
        
        internal static string CreateExportDirectory {
            get {
                return ResourceManager.GetString("CreateExportDirectory", resourceCulture);
            }
        }
        
        internal static string CreateExportedIconDirectory {
            get {
                return ResourceManager.GetString("CreateExportedIconDirectory", resourceCulture);
            }
        }
        
        internal static string ExportLinkFileIcon {
            get {
                return ResourceManager.GetString("ExportLinkFileIcon", resourceCulture);
            }
        }
        
        internal static string CustomIconNotFoundException {
            get {
                return ResourceManager.GetString("CustomIconNotFoundException", resourceCulture);
            }
        }
        
        internal static string UnknownShortcutTypeException {
            get {
                return ResourceManager.GetString("UnknownShortcutTypeException", resourceCulture);
            }
        }
    }
}
