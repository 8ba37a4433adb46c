namespace CALSANEX.Support.Resources {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ShellItem2 {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal ShellItem2() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALSANEX.Support.Resources.ShellItem2", typeof(ShellItem2).Assembly);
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
        
        internal static string GetStringException {
            get {
                return ResourceManager.GetString("GetStringException", resourceCulture);
            }
        }
        
        internal static string GetUInt64Exception {
            get {
                return ResourceManager.GetString("GetUInt64Exception", resourceCulture);
            }
        }
        
        internal static string ShellItem2NativeException {
            get {
                return ResourceManager.GetString("ShellItem2NativeException", resourceCulture);
            }
        }
        
        internal static string ShellItem2ParseException {
            get {
                return ResourceManager.GetString("ShellItem2ParseException", resourceCulture);
            }
        }
        
        internal static string ShellItem2PointerException {
            get {
                return ResourceManager.GetString("ShellItem2PointerException", resourceCulture);
            }
        }
    }
}
