namespace CALSANEX.Windows.UI.Resources {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SerializableScheduleUI {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal SerializableScheduleUI() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALSANEX.Windows.UI.Resources.SerializableScheduleUI", typeof(SerializableScheduleUI).Assembly);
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
        
        internal static string DaysOfMonthNotSelectedException {
            get {
                return ResourceManager.GetString("DaysOfMonthNotSelectedException", resourceCulture);
            }
        }
        
        internal static string DaysOfWeekNotSelectedException {
            get {
                return ResourceManager.GetString("DaysOfWeekNotSelectedException", resourceCulture);
            }
        }
        
        internal static string EndDayPrecedesStartDateException {
            get {
                return ResourceManager.GetString("EndDayPrecedesStartDateException", resourceCulture);
            }
        }
        
        internal static string MonthsNotSelectedException {
            get {
                return ResourceManager.GetString("MonthsNotSelectedException", resourceCulture);
            }
        }
    }
}
