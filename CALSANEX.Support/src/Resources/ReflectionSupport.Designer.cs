namespace CALSANEX.Support.Resources {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ReflectionSupport {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal ReflectionSupport() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALSANEX.Support.Resources.ReflectionSupport", typeof(ReflectionSupport).Assembly);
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
        
        internal static string GetDisplayNameException {
            get {
                return ResourceManager.GetString("GetDisplayNameException", resourceCulture);
            }
        }
        
        internal static string GetDisplayNameMemberNotFoundException {
            get {
                return ResourceManager.GetString("GetDisplayNameMemberNotFoundException", resourceCulture);
            }
        }
        
        internal static string GetPropertyExistsException {
            get {
                return ResourceManager.GetString("GetPropertyExistsException", resourceCulture);
            }
        }
        
        internal static string ObjectValueNullException {
            get {
                return ResourceManager.GetString("ObjectValueNullException", resourceCulture);
            }
        }
        
        internal static string SetPropertyBrowsableException {
            get {
                return ResourceManager.GetString("SetPropertyBrowsableException", resourceCulture);
            }
        }
        
        internal static string SetPropertyReadOnlyException {
            get {
                return ResourceManager.GetString("SetPropertyReadOnlyException", resourceCulture);
            }
        }
    }
}
