namespace CALSANEX.XIA.Links.Server.Model.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ClientOfflineModeSettings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ClientOfflineModeSettings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALSANEX.XIA.Links.Server.Model.Resources.ClientOfflineModeSettings", typeof(ClientOfflineModeSettings).Assembly);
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
        
        internal static string AutoReconnect {
            get {
                return ResourceManager.GetString("AutoReconnect", resourceCulture);
            }
        }
        
        internal static string AutoReconnectDescription {
            get {
                return ResourceManager.GetString("AutoReconnectDescription", resourceCulture);
            }
        }
        
        internal static string AutoReconnectInterval {
            get {
                return ResourceManager.GetString("AutoReconnectInterval", resourceCulture);
            }
        }
        
        internal static string AutoReconnectIntervalDescription {
            get {
                return ResourceManager.GetString("AutoReconnectIntervalDescription", resourceCulture);
            }
        }
        
        internal static string DisabledTitle {
            get {
                return ResourceManager.GetString("DisabledTitle", resourceCulture);
            }
        }
        
        internal static string Enabled {
            get {
                return ResourceManager.GetString("Enabled", resourceCulture);
            }
        }
        
        internal static string EnabledDescription {
            get {
                return ResourceManager.GetString("EnabledDescription", resourceCulture);
            }
        }
        
        internal static string EnabledTitle {
            get {
                return ResourceManager.GetString("EnabledTitle", resourceCulture);
            }
        }
        
        internal static string MaximumAge {
            get {
                return ResourceManager.GetString("MaximumAge", resourceCulture);
            }
        }
        
        internal static string MaximumAgeDescription {
            get {
                return ResourceManager.GetString("MaximumAgeDescription", resourceCulture);
            }
        }
        
        internal static string RemoveShortcutsNotAvailableOffline {
            get {
                return ResourceManager.GetString("RemoveShortcutsNotAvailableOffline", resourceCulture);
            }
        }
        
        internal static string RemoveShortcutsNotAvailableOfflineDescription {
            get {
                return ResourceManager.GetString("RemoveShortcutsNotAvailableOfflineDescription", resourceCulture);
            }
        }
    }
}
