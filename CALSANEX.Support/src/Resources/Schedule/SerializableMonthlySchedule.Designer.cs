namespace CALSANEX.Support.Resources.Schedule {
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SerializableMonthlySchedule {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal SerializableMonthlySchedule() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CALSANEX.Support.Resources.Schedule.SerializableMonthlySchedule", typeof(SerializableMonthlySchedule).Assembly);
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
        
        internal static string DayWord {
            get {
                return ResourceManager.GetString("DayWord", resourceCulture);
            }
        }
        
        internal static string DaysNotSetSummary {
            get {
                return ResourceManager.GetString("DaysNotSetSummary", resourceCulture);
            }
        }
        
        internal static string DaysWord {
            get {
                return ResourceManager.GetString("DaysWord", resourceCulture);
            }
        }
        
        internal static string DisplayName {
            get {
                return ResourceManager.GetString("DisplayName", resourceCulture);
            }
        }
        
        internal static string EndDayPrecedesStartDateException {
            get {
                return ResourceManager.GetString("EndDayPrecedesStartDateException", resourceCulture);
            }
        }
        
        internal static string EveryMonth {
            get {
                return ResourceManager.GetString("EveryMonth", resourceCulture);
            }
        }
        
        internal static string ExpiresNeverSummary {
            get {
                return ResourceManager.GetString("ExpiresNeverSummary", resourceCulture);
            }
        }
        
        internal static string ExpiresSummary {
            get {
                return ResourceManager.GetString("ExpiresSummary", resourceCulture);
            }
        }
        
        internal static string MonthsNotSetSummary {
            get {
                return ResourceManager.GetString("MonthsNotSetSummary", resourceCulture);
            }
        }
        
        internal static string NoValidDaysSummary {
            get {
                return ResourceManager.GetString("NoValidDaysSummary", resourceCulture);
            }
        }
        
        internal static string ScheduleExpiredSummary {
            get {
                return ResourceManager.GetString("ScheduleExpiredSummary", resourceCulture);
            }
        }
        
        internal static string SerializableMonthlyScheduleSummary {
            get {
                return ResourceManager.GetString("SerializableMonthlyScheduleSummary", resourceCulture);
            }
        }
    }
}
