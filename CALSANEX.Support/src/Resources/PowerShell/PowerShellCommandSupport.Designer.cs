namespace CALSANEX.Support.Resources.PowerShell {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class PowerShellCommandSupport {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal PowerShellCommandSupport() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALSANEX.Support.Resources.PowerShell.PowerShellCommandSupport", typeof(PowerShellCommandSupport).Assembly);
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
        
        internal static string CommandExecutionTimeoutException {
            get {
                return ResourceManager.GetString("CommandExecutionTimeoutException", resourceCulture);
            }
        }
        
        internal static string CommandNotSpecifiedException {
            get {
                return ResourceManager.GetString("CommandNotSpecifiedException", resourceCulture);
            }
        }
        
        internal static string ExecuteCommandException {
            get {
                return ResourceManager.GetString("ExecuteCommandException", resourceCulture);
            }
        }
        
        internal static string ExecutingCommand {
            get {
                return ResourceManager.GetString("ExecutingCommand", resourceCulture);
            }
        }
        
        internal static string ExecutingCommandNoParameters {
            get {
                return ResourceManager.GetString("ExecutingCommandNoParameters", resourceCulture);
            }
        }
        
        internal static string ScriptExecutionTimeoutException {
            get {
                return ResourceManager.GetString("ScriptExecutionTimeoutException", resourceCulture);
            }
        }
    }
}
