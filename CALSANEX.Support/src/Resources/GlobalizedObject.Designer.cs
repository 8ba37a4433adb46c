namespace CALSANEX.Support.Resources {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class GlobalizedObject {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal GlobalizedObject() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALSANEX.Support.Resources.GlobalizedObject", typeof(GlobalizedObject).Assembly);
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
        
        internal static string CategoryNotFoundWarning {
            get {
                return ResourceManager.GetString("CategoryNotFoundWarning", resourceCulture);
            }
        }
        
        internal static string DescriptionNotFoundWarning {
            get {
                return ResourceManager.GetString("DescriptionNotFoundWarning", resourceCulture);
            }
        }
        
        internal static string DisplayNameNotFoundWarning {
            get {
                return ResourceManager.GetString("DisplayNameNotFoundWarning", resourceCulture);
            }
        }
        
        internal static string ResourceManagerNotFoundWarning {
            get {
                return ResourceManager.GetString("ResourceManagerNotFoundWarning", resourceCulture);
            }
        }
        
        internal static string ValidateLocalizationAssemblyException {
            get {
                return ResourceManager.GetString("ValidateLocalizationAssemblyException", resourceCulture);
            }
        }
        
        internal static string ValidateLocalizationException {
            get {
                return ResourceManager.GetString("ValidateLocalizationException", resourceCulture);
            }
        }
    }
}
