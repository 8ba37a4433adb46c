/*
 * Defines the serializable model of a task's triggers: an abstract base with the settings shared
 * by every trigger, subclasses (some with fields of their own), repetition settings owned by each
 * trigger, a collection, and a Triggers container. Under Triggers, each item's element name
 * selects its subclass through the XmlElement mapping on Items, and XmlInclude on the base
 * registers the same nine types. The base constructor sets ResourceManager, and each subclass
 * constructor then sets SecondaryResourceManager, whose DisplayName entry becomes the trigger's
 * TypeDisplayName and ToString text. Durations and boundaries stay strings for the XML and are
 * converted with XmlConvert only in read-only display properties or the DateTime wrappers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Resources;
using System.Xml;
using System.Xml.Serialization;
using TriggerResources = CALSANEX.XIA.Support.Resources.WindowsTaskScheduler.Triggers;

namespace CALSANEX.XIA.Support {
    #region Event Trigger
    [XmlRoot("EventTrigger")]
    public class WindowsTaskSchedulerEventTrigger : WindowsTaskSchedulerTriggerBase {
        /// <summary>
        /// The subscription text is stored as given and never parsed in this class. The multiline
        /// editor affects only editing in a property grid.
        /// </summary>
        private string _Subscription = string.Empty;

        #region Constructor
        /// <summary>
        /// Creates a new instance of the <see cref="WindowsTaskSchedulerEventTrigger"/> class.
        /// </summary>
        public WindowsTaskSchedulerEventTrigger() {
            this.SecondaryResourceManager = TriggerResources.WindowsTaskSchedulerEventTrigger.ResourceManager;
        }
        #endregion

        #region Properties
        [XmlElement("Subscription")]
        [Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(UITypeEditor))]
        public string Subscription {
            get {
                return this._Subscription;
            }
            set {
                this._Subscription = value;
            }
        }
        #endregion
    }

    #endregion
    #region Registration Trigger
    /// <summary>
    /// Adds no fields. It differs from the base only in its element name and in the
    /// SecondaryResourceManager that supplies its display name.
    /// </summary>
    [XmlRoot("RegistrationTrigger")]
    public class WindowsTaskSchedulerRegistrationTrigger : WindowsTaskSchedulerTriggerBase {
        #region Constructor
        /// <summary>
        /// Creates a new instance of the <see cref="WindowsTaskSchedulerRegistrationTrigger"/> class.
        /// </summary>
        public WindowsTaskSchedulerRegistrationTrigger() {
            this.SecondaryResourceManager = TriggerResources.WindowsTaskSchedulerRegistrationTrigger.ResourceManager;
        }
        #endregion
    }

    #endregion
    #region Wnf State Change Trigger
    [XmlRoot("WnfStateChangeTrigger")]
    public class WindowsTaskSchedulerWnfStateChangeTrigger : WindowsTaskSchedulerTriggerBase {
        /// <summary>
        /// Kept as plain text; nothing in this class checks or interprets the state name.
        /// </summary>
        private string _StateName = string.Empty;

        #region Constructor
        /// <summary>
        /// Creates a new instance of the <see cref="WindowsTaskSchedulerWnfStateChangeTrigger"/> class.
        /// </summary>
        public WindowsTaskSchedulerWnfStateChangeTrigger() {
            this.SecondaryResourceManager = TriggerResources.WindowsTaskSchedulerWnfStateChangeTrigger.ResourceManager;
        }
        #endregion

        #region Properties
        [XmlElement("StateName")]
        public string StateName {
            get {
                return this._StateName;
            }
            set {
                this._StateName = value;
            }
        }
        #endregion
    }

    #endregion
    #region Session State Change Trigger
    [XmlRoot("SessionStateChangeTrigger")]
    public class WindowsTaskSchedulerSessionStateChangeTrigger : WindowsTaskSchedulerTriggerBase {
        /// <summary>
        /// Written under the element name StateChange rather than ChangeType. Until it is assigned,
        /// the field holds the enum's zero value.
        /// </summary>
        private WindowsTaskSchedulerSessionStateChangeType _ChangeType;
        private string _UserIdentifier = string.Empty;

        #region Constructor
        /// <summary>
        /// Creates a new instance of the <see cref="WindowsTaskSchedulerSessionStateChangeTrigger"/> class.
        /// </summary>
        public WindowsTaskSchedulerSessionStateChangeTrigger() {
            this.SecondaryResourceManager = TriggerResources.WindowsTaskSchedulerSessionStateChangeTrigger.ResourceManager;
        }
        #endregion

        #region Properties
        [XmlElement("StateChange")]
        public WindowsTaskSchedulerSessionStateChangeType ChangeType {
            get {
                return this._ChangeType;
            }
            set {
                this._ChangeType = value;
            }
        }

        /// <summary>
        /// Uses the same UserId element name as the logon trigger's UserIdentifier. Both start
        /// empty.
        /// </summary>
        [XmlElement("UserId")]
        public string UserIdentifier {
            get {
                return this._UserIdentifier;
            }
            set {
                this._UserIdentifier = value;
            }
        }
        #endregion
    }
    #endregion
    #region Boot Trigger
    /// <summary>
    /// Like the registration trigger, it adds nothing to the shared base settings apart from its
    /// own display-name resources.
    /// </summary>
    [XmlRoot("BootTrigger")]
    public class WindowsTaskSchedulerBootTrigger : WindowsTaskSchedulerTriggerBase {
        #region Constructor
        /// <summary>
        /// Creates a new instance of the <see cref="WindowsTaskSchedulerBootTrigger"/> class.
        /// </summary>
        public WindowsTaskSchedulerBootTrigger() {
            this.SecondaryResourceManager = TriggerResources.WindowsTaskSchedulerBootTrigger.ResourceManager;
        }
        #endregion
    }
    #endregion
    #region IdleTrigger
    [XmlRoot("IdleTrigger")]
    public class WindowsTaskSchedulerIdleTrigger : WindowsTaskSchedulerTriggerBase {
        #region Constructor
        /// <summary>
        /// Creates a new instance of the <see cref="WindowsTaskSchedulerIdleTrigger"/> class.
        /// </summary>
        public WindowsTaskSchedulerIdleTrigger() {
            // Sets only the secondary resources; the base class supplies all the serialized
            // settings of this trigger.
            this.SecondaryResourceManager = TriggerResources.WindowsTaskSchedulerIdleTrigger.ResourceManager;
        }
        #endregion
    }
    #endregion
    #region Repetition
    /// <summary>
    /// Every trigger owns one of these through the base class's Repetition property. Interval and
    /// Duration hold xs:duration text, and StopAtDurationEnd defaults to false.
    /// </summary>
    [XmlRoot("Repetition")]
    public class WindowsTaskSchedulerTriggerRepetitionSettings : GlobalSerializableClassicBase {
        private bool _StopAtDurationEnd;
        private string _Interval = string.Empty;
        private string _Duration = string.Empty;

        #region Constructor
        /// <summary>
        /// Creates a new instance of the <see cref="WindowsTaskSchedulerTriggerRepetitionSettings"/> class.
        /// </summary>
        public WindowsTaskSchedulerTriggerRepetitionSettings() {
            this.ResourceManager = TriggerResources.WindowsTaskSchedulerTriggerRepetitionSettings.ResourceManager;
        }
        #endregion

        #region Methods
        public override string ToString() {
            // Returns the computed Summary, so a property grid shows the repetition in words.
            return this.Summary;
        }
        #endregion

        #region Properties
        [XmlElement("Interval")]
        public string Interval {
            get {
                return this._Interval;
            }
            set {
                this._Interval = value;
            }
        }

        [XmlElement("Duration")]
        public string Duration {
            get {
                return this._Duration;
            }
            set {
                this._Duration = value;
            }
        }

        [XmlIgnore, ReadOnly(true)]
        public string Summary {
            get {
                try {
                    // The method has three outcomes. No Interval gives NoRepetitionSummary. An
                    // Interval without a Duration gives the indefinite summary. Both together give
                    // RepetitionSummary, with the interval first and the duration second.
                    if(string.IsNullOrEmpty(this.Interval) == true) {
                        return TriggerResources.WindowsTaskSchedulerTriggerRepetitionSettings.NoRepetitionSummary;
                    }
                    // Interval is parsed before Duration is checked, so a malformed Interval
                    // reports its parse error even when Duration is empty.
                    TimeSpan Interval = XmlConvert.ToTimeSpan(this.Interval);
                    if(string.IsNullOrEmpty(this.Duration) == true) {
                        return string.Format(TriggerResources.WindowsTaskSchedulerTriggerRepetitionSettings.RepetitionIndefiniteSummary, TimeSpanSupport.ConvertToString(Interval));
                    }
                    TimeSpan Duration = XmlConvert.ToTimeSpan(this.Duration);
                    // For example, Interval PT15M and Duration PT1H pass the formatted 15-minute
                    // span as argument 0 and the one-hour span as argument 1.
                    return string.Format(TriggerResources.WindowsTaskSchedulerTriggerRepetitionSettings.RepetitionSummary, TimeSpanSupport.ConvertToString(Interval), TimeSpanSupport.ConvertToString(Duration));
                } catch(Exception Ex) {
                    // Parse and format failures become the returned text rather than an exception.
                    return Ex.Message;
                }
            }
        }

        [XmlElement("StopAtDurationEnd")]
        public bool StopAtDurationEnd {
            get {
                return this._StopAtDurationEnd;
            }
            set {
                this._StopAtDurationEnd = value;
            }
        }
        #endregion
    }
    #endregion
    #region Logon Trigger
    [XmlRoot("LogonTrigger")]
    public class WindowsTaskSchedulerLogonTrigger : WindowsTaskSchedulerTriggerBase {
        private string _UserIdentifier = string.Empty;

        #region Constructor
        /// <summary>
        /// Creates a new instance of the <see cref="WindowsTaskSchedulerLogonTrigger"/> class.
        /// </summary>
        public WindowsTaskSchedulerLogonTrigger() {
            this.SecondaryResourceManager = TriggerResources.WindowsTaskSchedulerLogonTrigger.ResourceManager;
        }
        #endregion

        #region Properties
        [XmlElement("UserId")]
        public string UserIdentifier {
            get {
                return this._UserIdentifier;
            }
            set {
                this._UserIdentifier = value;
            }
        }
        #endregion
    }
    #endregion
    #region Triggers
    [XmlRoot("Triggers")]
    public class WindowsTaskSchedulerTriggers : GlobalSerializableClassicBase {
        private WindowsTaskSchedulerTriggerCollection _Items = new WindowsTaskSchedulerTriggerCollection();

        #region Constructor
        /// <summary>
        /// Creates a new instance of the <see cref="WindowsTaskSchedulerTriggers"/> class.
        /// </summary>
        public WindowsTaskSchedulerTriggers() {
            this.ResourceManager = TriggerResources.WindowsTaskSchedulerTriggers.ResourceManager;
        }
        #endregion

        #region Methods
        public override string ToString() {
            // Passes the number of triggers as the single format argument of the summary resource.
            return string.Format(TriggerResources.WindowsTaskSchedulerTriggers.WindowsTaskSchedulerTriggersSummary, this.Items.Count);
        }
        #endregion

        #region Properties
        /// <summary>
        /// The nine typed XmlElement entries and the absence of an array wrapper put each trigger
        /// directly under Triggers, named by its runtime type. When reading, the element name maps
        /// back to the subclass. A new trigger type needs an entry here so XmlSerializer accepts
        /// it.
        /// </summary>
        [XmlElement("BootTrigger", typeof(WindowsTaskSchedulerBootTrigger))]
        [XmlElement("CalendarTrigger", typeof(WindowsTaskSchedulerCalendarTrigger))]
        [XmlElement("EventTrigger", typeof(WindowsTaskSchedulerEventTrigger))]
        [XmlElement("IdleTrigger", typeof(WindowsTaskSchedulerIdleTrigger))]
        [XmlElement("LogonTrigger", typeof(WindowsTaskSchedulerLogonTrigger))]
        [XmlElement("RegistrationTrigger", typeof(WindowsTaskSchedulerRegistrationTrigger))]
        [XmlElement("SessionStateChangeTrigger", typeof(WindowsTaskSchedulerSessionStateChangeTrigger))]
        [XmlElement("TimeTrigger", typeof(WindowsTaskSchedulerTimeTrigger))]
        [XmlElement("WnfStateChangeTrigger", typeof(WindowsTaskSchedulerWnfStateChangeTrigger))]
        public WindowsTaskSchedulerTriggerCollection Items {
            get {
                return this._Items;
            }
            set {
                this._Items = value;
            }
        }
        #endregion
    }
    #endregion
    #region Collection
    [Serializable()]
    [Editor(typeof(AdvancedCollectionEditor), typeof(UITypeEditor))]
    public class WindowsTaskSchedulerTriggerCollection : System.Collections.ObjectModel.Collection<WindowsTaskSchedulerTriggerBase> {
        #region Constructor
        /// <summary>
        /// Wraps a new List, and Collection&lt;T&gt; accepts null entries. The Editor attribute on
        /// the class makes property grids edit the list with AdvancedCollectionEditor.
        /// </summary>
        public WindowsTaskSchedulerTriggerCollection() : base(new List<WindowsTaskSchedulerTriggerBase>()) {
        }
        #endregion
    }
    #endregion
    #region Base
    [XmlInclude(typeof(WindowsTaskSchedulerBootTrigger))]
    [XmlInclude(typeof(WindowsTaskSchedulerCalendarTrigger))]
    [XmlInclude(typeof(WindowsTaskSchedulerEventTrigger))]
    [XmlInclude(typeof(WindowsTaskSchedulerIdleTrigger))]
    [XmlInclude(typeof(WindowsTaskSchedulerLogonTrigger))]
    [XmlInclude(typeof(WindowsTaskSchedulerRegistrationTrigger))]
    [XmlInclude(typeof(WindowsTaskSchedulerSessionStateChangeTrigger))]
    [XmlInclude(typeof(WindowsTaskSchedulerTimeTrigger))]
    [XmlInclude(typeof(WindowsTaskSchedulerWnfStateChangeTrigger))]
    public abstract class WindowsTaskSchedulerTriggerBase : GlobalSerializableClassicBase {
        /// <summary>
        /// Delay, ExecutionTimeLimit and both boundary strings are kept as XML text and start
        /// empty. Enabled starts true, so a new trigger is written as enabled.
        /// </summary>
        private string _Delay = string.Empty;
        private bool _Enabled = true;
        private string _EndBoundaryString = string.Empty;
        private string _ExecutionTimeLimit = string.Empty;
        /// <summary>
        /// Every trigger starts with its own repetition object, so Repetition is non-null unless
        /// null is assigned.
        /// </summary>
        private WindowsTaskSchedulerTriggerRepetitionSettings _Repetition = new WindowsTaskSchedulerTriggerRepetitionSettings();
        private string _StartBoundaryString = string.Empty;

        #region Constructor
        /// <summary>
        /// Creates a new instance of the <see cref="WindowsTaskSchedulerTriggerBase"/> class.
        /// </summary>
        public WindowsTaskSchedulerTriggerBase() {
            // Sets only ResourceManager. TypeDisplayName needs SecondaryResourceManager, which
            // only the subclass constructor sets after this one has run.
            this.ResourceManager = TriggerResources.WindowsTaskSchedulerTriggerBase.ResourceManager;
        }
        #endregion

        #region Methods
        public override string ToString() {
            // Returns the resolved type name, so a list of mixed triggers shows what kind each
            // entry is.
            return this.TypeDisplayName;
        }
        #endregion

        #region Properties
        [XmlElement("Delay")]
        public string Delay {
            get {
                return this._Delay;
            }
            set {
                this._Delay = value;
            }
        }

        [XmlIgnore, ReadOnly(true)]
        public string DelayString {
            get {
                // An empty Delay shows NoDelay. Otherwise the xs:duration text is parsed, so PT30S
                // becomes a 30-second span that TimeSpanSupport.ConvertToString formats.
                if(string.IsNullOrEmpty(this.Delay) == true) {
                    return TriggerResources.WindowsTaskSchedulerTriggerBase.NoDelay;
                }
                // If XmlConvert.ToTimeSpan cannot parse the text, it throws out of this getter.
                return TimeSpanSupport.ConvertToString(XmlConvert.ToTimeSpan(this.Delay));
            }
        }

        [XmlElement("Enabled")]
        public bool Enabled {
            get {
                return this._Enabled;
            }
            set {
                this._Enabled = value;
            }
        }

        [XmlElement("EndBoundary")]
        public string EndBoundaryString {
            get {
                return this._EndBoundaryString;
            }
            set {
                this._EndBoundaryString = value;
            }
        }

        /// <summary>
        /// A DateTime view of EndBoundaryString that XmlIgnore keeps out of the XML. Only the
        /// string form is serialized.
        /// </summary>
        [XmlIgnore]
        public DateTime EndBoundary {
            get {
                // Empty text reads as DateTime.MinValue and the literal %LocalTimeXmlEx% as
                // DateTime.MaxValue. Any other text is parsed.
                if(string.IsNullOrEmpty(this.EndBoundaryString) == true) {
                    return DateTime.MinValue;
                }
                if(StringSupport.Equals(this.EndBoundaryString, "%LocalTimeXmlEx%") == true) {
                    return DateTime.MaxValue;
                }
                // Utc mode converts a time written with an offset to UTC, so a value ending in
                // +02:00 comes back two hours earlier. Text that cannot be parsed throws.
                return XmlConvert.ToDateTime(this.EndBoundaryString, XmlDateTimeSerializationMode.Utc);
            }
            set {
                // Always writes a timestamp, so neither the empty case nor the marker case can be
                // produced through this setter. A Local value is converted to UTC before it is
                // written.
                this.EndBoundaryString = XmlConvert.ToString(value, XmlDateTimeSerializationMode.Utc);
            }
        }

        [XmlElement("ExecutionTimeLimit")]
        public string ExecutionTimeLimit {
            get {
                return this._ExecutionTimeLimit;
            }
            set {
                this._ExecutionTimeLimit = value;
            }
        }

        [XmlIgnore, ReadOnly(true)]
        public string ExecutionTimeLimitString {
            get {
                try {
                    // No limit is reported both for empty text and for a zero duration such as
                    // PT0S.
                    if(string.IsNullOrEmpty(this.ExecutionTimeLimit) == true) {
                        return TriggerResources.WindowsTaskSchedulerTriggerBase.NoExecutionTimeLimit;
                    }
                    TimeSpan ExecutionTimeLimit = XmlConvert.ToTimeSpan(this.ExecutionTimeLimit);
                    if(ExecutionTimeLimit.Ticks == 0) {
                        return TriggerResources.WindowsTaskSchedulerTriggerBase.NoExecutionTimeLimit;
                    }
                    // For example, PT72H is parsed to a 72-hour span, formatted by TimeSpanSupport
                    // and inserted into ExecutionTimeLimitSummary.
                    return string.Format(TriggerResources.WindowsTaskSchedulerTriggerBase.ExecutionTimeLimitSummary, TimeSpanSupport.ConvertToString(ExecutionTimeLimit));
                } catch(Exception Ex) {
                    // A parse or format failure returns the exception's message instead of
                    // throwing.
                    return Ex.Message;
                }
            }
        }

        [XmlElement("Repetition")]
        public WindowsTaskSchedulerTriggerRepetitionSettings Repetition {
            get {
                return this._Repetition;
            }
            set {
                this._Repetition = value;
            }
        }

        [XmlElement("StartBoundary")]
        public string StartBoundaryString {
            get {
                return this._StartBoundaryString;
            }
            set {
                this._StartBoundaryString = value;
            }
        }

        [XmlIgnore]
        public DateTime StartBoundary {
            get {
                // Uses the same rules as EndBoundary: empty text gives MinValue, the marker gives
                // MaxValue, and other text is parsed as UTC.
                if(string.IsNullOrEmpty(this.StartBoundaryString) == true) {
                    return DateTime.MinValue;
                }
                if(StringSupport.Equals(this.StartBoundaryString, "%LocalTimeXmlEx%") == true) {
                    return DateTime.MaxValue;
                }
                return XmlConvert.ToDateTime(this.StartBoundaryString, XmlDateTimeSerializationMode.Utc);
            }
            set {
                // As with EndBoundary, the setter always produces a UTC timestamp string, never
                // the empty or marker forms.
                this.StartBoundaryString = XmlConvert.ToString(value, XmlDateTimeSerializationMode.Utc);
            }
        }

        [XmlIgnore, ReadOnly(true)]
        public string TypeDisplayName {
            get {
                // Looks up the DisplayName key in SecondaryResourceManager through
                // StringSupport.ResolveString. The result therefore depends on which subclass
                // constructor ran.
                return StringSupport.ResolveString(this.SecondaryResourceManager, "DisplayName");
            }
        }
        #endregion
    }
    #endregion
}
