namespace CALSANEX.XIA.Links.Client.Resources {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SectionImageSettingsUI {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal SectionImageSettingsUI() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALSANEX.XIA.Links.Client.Resources.SectionImageSettingsUI", typeof(SectionImageSettingsUI).Assembly);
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
        
        internal static string BrowseCustomImageTitle {
            get {
                return ResourceManager.GetString("BrowseCustomImageTitle", resourceCulture);
            }
        }
        
        internal static string CustomImageNotSpecifiedException {
            get {
                return ResourceManager.GetString("CustomImageNotSpecifiedException", resourceCulture);
            }
        }
        
        internal static string ImageFilesFilter {
            get {
                return ResourceManager.GetString("ImageFilesFilter", resourceCulture);
            }
        }
        
        internal static string InvalidFileTypeException {
            get {
                return ResourceManager.GetString("InvalidFileTypeException", resourceCulture);
            }
        }
        
        internal static string PreviewCustomImageException {
            get {
                return ResourceManager.GetString("PreviewCustomImageException", resourceCulture);
            }
        }
        
        internal static string PreviewCustomImageTitle {
            get {
                return ResourceManager.GetString("PreviewCustomImageTitle", resourceCulture);
            }
        }
    }
}
