namespace CALSANEX.Windows.UI.Resources {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SerializableSqlConnectionSettingsUI {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal SerializableSqlConnectionSettingsUI() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALSANEX.Windows.UI.Resources.SerializableSqlConnectionSettingsUI", typeof(SerializableSqlConnectionSettingsUI).Assembly);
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
        
        internal static string DatabaseNameContainsDelimiterException {
            get {
                return ResourceManager.GetString("DatabaseNameContainsDelimiterException", resourceCulture);
            }
        }
        
        internal static string DatabaseNameNotSpecifiedException {
            get {
                return ResourceManager.GetString("DatabaseNameNotSpecifiedException", resourceCulture);
            }
        }
        
        internal static string FailoverPartnerContainsDelimiterException {
            get {
                return ResourceManager.GetString("FailoverPartnerContainsDelimiterException", resourceCulture);
            }
        }
        
        internal static string InstanceNameContainsDelimiterException {
            get {
                return ResourceManager.GetString("InstanceNameContainsDelimiterException", resourceCulture);
            }
        }
        
        internal static string InstanceNameNotSpecifiedException {
            get {
                return ResourceManager.GetString("InstanceNameNotSpecifiedException", resourceCulture);
            }
        }
    }
}
