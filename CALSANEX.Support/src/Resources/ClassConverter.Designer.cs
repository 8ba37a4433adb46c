namespace CALSANEX.Support.Resources {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ClassConverter {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal ClassConverter() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALSANEX.Support.Resources.ClassConverter", typeof(ClassConverter).Assembly);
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
        
        internal static string DestinationTypeNotDerivedTypeException {
            get {
                return ResourceManager.GetString("DestinationTypeNotDerivedTypeException", resourceCulture);
            }
        }
        
        internal static string DestinationTypeNullException {
            get {
                return ResourceManager.GetString("DestinationTypeNullException", resourceCulture);
            }
        }
        
        internal static string ToDerivedTypeException {
            get {
                return ResourceManager.GetString("ToDerivedTypeException", resourceCulture);
            }
        }
        
        internal static string ValueNullException {
            get {
                return ResourceManager.GetString("ValueNullException", resourceCulture);
            }
        }
    }
}
