namespace CALSANEX.XIA.Links.Server.Model.Resources {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SystemConfigurationMigration {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal SystemConfigurationMigration() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALSANEX.XIA.Links.Server.Model.Resources.SystemConfigurationMigration", typeof(SystemConfigurationMigration).Assembly);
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
        
        internal static string MigratingSystemConfiguration {
            get {
                return ResourceManager.GetString("MigratingSystemConfiguration", resourceCulture);
            }
        }
        
        internal static string MigratingSystemConfigurationFile {
            get {
                return ResourceManager.GetString("MigratingSystemConfigurationFile", resourceCulture);
            }
        }
        
        internal static string MigratingSystemConfigurationVersion {
            get {
                return ResourceManager.GetString("MigratingSystemConfigurationVersion", resourceCulture);
            }
        }
        
        internal static string MigratingSystemConfigurationToVersion {
            get {
                return ResourceManager.GetString("MigratingSystemConfigurationToVersion", resourceCulture);
            }
        }
        
        internal static string MigrateFavoritesSettings {
            get {
                return ResourceManager.GetString("MigrateFavoritesSettings", resourceCulture);
            }
        }
        
        internal static string SystemConfigurationMigrationException {
            get {
                return ResourceManager.GetString("SystemConfigurationMigrationException", resourceCulture);
            }
        }
    }
}
