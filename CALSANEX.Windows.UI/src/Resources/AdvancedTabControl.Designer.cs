namespace CALSANEX.Windows.UI.Resources {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class AdvancedTabControl {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal AdvancedTabControl() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALSANEX.Windows.UI.Resources.AdvancedTabControl", typeof(AdvancedTabControl).Assembly);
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
        
        internal static string FormNotFoundException {
            get {
                return ResourceManager.GetString("FormNotFoundException", resourceCulture);
            }
        }
        
        internal static string HelpKeywordNotSpecifiedException {
            get {
                return ResourceManager.GetString("HelpKeywordNotSpecifiedException", resourceCulture);
            }
        }
        
        internal static string HelpNavigatorAssignedWarning {
            get {
                return ResourceManager.GetString("HelpNavigatorAssignedWarning", resourceCulture);
            }
        }
        
        internal static string HelpProviderNotFoundException {
            get {
                return ResourceManager.GetString("HelpProviderNotFoundException", resourceCulture);
            }
        }
        
        internal static string NotTabStopWarning {
            get {
                return ResourceManager.GetString("NotTabStopWarning", resourceCulture);
            }
        }
        
        internal static string SetTabControlHelpKeywordException {
            get {
                return ResourceManager.GetString("SetTabControlHelpKeywordException", resourceCulture);
            }
        }
    }
}
