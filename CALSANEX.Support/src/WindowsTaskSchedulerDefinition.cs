/*
 * Defines an XML-serializable object model for a scheduled task: triggers with repetition
 * settings, actions, network, idle and restart-on-failure settings. Triggers and actions live in
 * collections whose items are polymorphic; XmlElement attributes on each Items property give every
 * concrete type its own element name, and XmlInclude on the abstract bases registers the
 * subclasses. Durations and date-times are stored as raw XML text, and read-only companion
 * properties parse that text with XmlConvert and format it through resource strings for display.
 * The summary getters catch parse errors and return the message, while the boundary and delay
 * getters let them propagate. The calendar trigger derives its calendar type from whichever
 * schedule sub-object is populated, checked in a fixed priority order.
 */
#nullable disable
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Xml;
using System.Xml.Serialization;

namespace CALSANEX.Support
{
#region WindowsTaskSchedulerCalendarTrigger Class

    /// <summary>
    /// Calendar trigger that can carry up to four schedule shapes side by side; none excludes the
    /// others, and CalendarType decides which one counts.
    /// </summary>
    [XmlRoot("CalendarTrigger"), GlobalizedClass("CALSANEX.Support.Resources.WindowsTaskScheduler.Triggers.WindowsTaskSchedulerCalendarTrigger")]
    public class WindowsTaskSchedulerCalendarTrigger : WindowsTaskSchedulerTriggerBase
    {
        #region Fields

            /// <summary>
            /// All four schedule fields start null, and deserialization assigns only those whose
            /// elements appear in the XML, so an absent element leaves its field null.
            /// </summary>
            private WindowsTaskSchedulerCalendarTriggerByDay _ScheduleByDay = null;
            private WindowsTaskSchedulerCalendarTriggerByMonth _ScheduleByMonth = null;
            private WindowsTaskSchedulerCalendarTriggerByMonthDayOfWeek _ScheduleByMonthDayOfWeek = null;
            private WindowsTaskSchedulerCalendarTriggerByWeek _ScheduleByWeek = null;

        #endregion
        #region Constructor

        public WindowsTaskSchedulerCalendarTrigger()
        {
        }

        #endregion
        #region Non-serializable Properties

        /// <summary>
        /// Derived on every read from the schedule objects and never written to XML, because
        /// XmlIgnore hides it and ReadOnly keeps it read-only in a property grid.
        /// </summary>
        [ReadOnly(true)]
        [XmlIgnore()]
        public WindowsTaskSchedulerCalendarType CalendarType
        {
            get
            {
                // Checks run in priority order day, week, month, month-day-of-week, and the first
                // match wins; with ScheduleByDay.DaysInterval 2 and ScheduleByWeek.WeeksInterval 1
                // both set, the result is Daily. A present ScheduleByDay whose DaysInterval is 0
                // does not count and falls through to the weekly test.
                if ((this.ScheduleByDay != null) && (this.ScheduleByDay.DaysInterval != 0))
                {
                    return (WindowsTaskSchedulerCalendarType.Daily);
                }
                else if ((this.ScheduleByWeek != null) && (this.ScheduleByWeek.WeeksInterval != 0))
                {
                    return (WindowsTaskSchedulerCalendarType.Weekly);
                }
                else if ((this.ScheduleByMonth != null) && (this.ScheduleByMonth.DaysOfMonth.Count >= 1))
                {
                    return (WindowsTaskSchedulerCalendarType.Monthly);
                }
                else if ((this.ScheduleByMonthDayOfWeek != null) && (this.ScheduleByMonthDayOfWeek.Weeks.Count >= 1))
                {
                    return (WindowsTaskSchedulerCalendarType.MonthlyDayOfWeek);
                }
                // Reached when every schedule is null or holds a zero interval or an empty list.
                return (WindowsTaskSchedulerCalendarType.Unknown);
            }
        }

        #endregion
        #region Serializable Properties

        [XmlElement("ScheduleByDay")]
        public WindowsTaskSchedulerCalendarTriggerByDay ScheduleByDay
        {
            get { return (_ScheduleByDay); }
            set { _ScheduleByDay = value; }
        }

        [XmlElement("ScheduleByMonth")]
        public WindowsTaskSchedulerCalendarTriggerByMonth ScheduleByMonth
        {
            get { return (_ScheduleByMonth); }
            set { _ScheduleByMonth = value; }
        }

        [XmlElement("ScheduleByMonthDayOfWeek")]
        public WindowsTaskSchedulerCalendarTriggerByMonthDayOfWeek ScheduleByMonthDayOfWeek
        {
            get { return (_ScheduleByMonthDayOfWeek); }
            set { _ScheduleByMonthDayOfWeek = value; }
        }

        [XmlElement("ScheduleByWeek")]
        public WindowsTaskSchedulerCalendarTriggerByWeek ScheduleByWeek
        {
            get { return (_ScheduleByWeek); }
            set { _ScheduleByWeek = value; }
        }

        #endregion
    }

#endregion
#region WindowsTaskSchedulerTimeTrigger Class

    /// <summary>
    /// Adds no members of its own, so its XML carries only the base trigger properties.
    /// </summary>
    [XmlRoot("TimeTrigger"), GlobalizedClass("CALSANEX.Support.Resources.WindowsTaskScheduler.Triggers.WindowsTaskSchedulerTimeTrigger")]
    public class WindowsTaskSchedulerTimeTrigger : WindowsTaskSchedulerTriggerBase
    {
        public WindowsTaskSchedulerTimeTrigger()
        {
        }
    }

#endregion
#region WindowsTaskSchedulerEventTrigger Class

    /// <summary>
    /// Trigger whose only extra data is the Subscription text, kept as an opaque string and never
    /// parsed here.
    /// </summary>
    [XmlRoot("EventTrigger"), GlobalizedClass("CALSANEX.Support.Resources.WindowsTaskScheduler.Triggers.WindowsTaskSchedulerEventTrigger")]
    public class WindowsTaskSchedulerEventTrigger : WindowsTaskSchedulerTriggerBase
    {
        #region Fields

            private string _Subscription = string.Empty;

        #endregion
        #region Constructor

        public WindowsTaskSchedulerEventTrigger()
        {
        }

        #endregion
        #region Serializable Properties

        /// <summary>
        /// The multiline editor lets the subscription text be edited over several lines in a
        /// property grid; serialization writes it as a plain element.
        /// </summary>
        [XmlElement("Subscription"), Editor(typeof(MultilineStringEditor), typeof(UITypeEditor))]
        public string Subscription
        {
            get { return(_Subscription); }
            set { _Subscription = value; }
        }

        #endregion
    }

#endregion
#region WindowsTaskSchedulerRegistrationTrigger Class

    [XmlRoot("RegistrationTrigger"), GlobalizedClass("CALSANEX.Support.Resources.WindowsTaskScheduler.Triggers.WindowsTaskSchedulerRegistrationTrigger")]
    public class WindowsTaskSchedulerRegistrationTrigger : WindowsTaskSchedulerTriggerBase
    {
        public WindowsTaskSchedulerRegistrationTrigger()
        {
        }
    }

#endregion
#region WindowsTaskSchedulerWnfStateChangeTrigger Class

    /// <summary>
    /// Carries a single opaque StateName string, serialized unchanged.
    /// </summary>
    [XmlRoot("WnfStateChangeTrigger"), GlobalizedClass("CALSANEX.Support.Resources.WindowsTaskScheduler.Triggers.WindowsTaskSchedulerWnfStateChangeTrigger")]
    public class WindowsTaskSchedulerWnfStateChangeTrigger : WindowsTaskSchedulerTriggerBase
    {
        #region Fields

            private string _StateName = string.Empty;

        #endregion
        #region Constructor

        public WindowsTaskSchedulerWnfStateChangeTrigger()
        {
        }

        #endregion
        #region Serializable Properties

        [XmlElement("StateName")]
        public string StateName
        {
            get { return(_StateName); }
            set { _StateName = value; }
        }

        #endregion
    }

#endregion
#region WindowsTaskSchedulerSessionStateChangeTrigger Class

    [XmlRoot("SessionStateChangeTrigger"), GlobalizedClass("CALSANEX.Support.Resources.WindowsTaskScheduler.Triggers.WindowsTaskSchedulerSessionStateChangeTrigger")]
    public class WindowsTaskSchedulerSessionStateChangeTrigger : WindowsTaskSchedulerTriggerBase
    {
        #region Fields

            /// <summary>
            /// Has no initializer, so a new trigger holds the enum's zero value until it is
            /// assigned or deserialized.
            /// </summary>
            private WindowsTaskSchedulerSessionStateChangeType _ChangeType;
            private string _UserIdentifier = string.Empty;

        #endregion
        #region Constructor

        public WindowsTaskSchedulerSessionStateChangeTrigger()
        {
        }

        #endregion
        #region Serializable Properties

        [XmlElement("StateChange")]
        public WindowsTaskSchedulerSessionStateChangeType ChangeType
        {
            get { return(_ChangeType); }
            set { _ChangeType = value; }
        }

        /// <summary>
        /// Uses the same UserId element name as the logon trigger's UserIdentifier; the value is
        /// written exactly as stored.
        /// </summary>
        [XmlElement("UserId")]
        public string UserIdentifier
        {
            get { return(_UserIdentifier); }
            set { _UserIdentifier = value; }
        }

        #endregion
    }

#endregion
#region WindowsTaskSchedulerBootTrigger Class

    [XmlRoot("BootTrigger"), GlobalizedClass("CALSANEX.Support.Resources.WindowsTaskScheduler.Triggers.WindowsTaskSchedulerBootTrigger")]
    public class WindowsTaskSchedulerBootTrigger : WindowsTaskSchedulerTriggerBase
    {
        public WindowsTaskSchedulerBootTrigger()
        {
        }
    }

#endregion
#region WindowsTaskSchedulerIdleTrigger Class

    [XmlRoot("IdleTrigger"), GlobalizedClass("CALSANEX.Support.Resources.WindowsTaskScheduler.Triggers.WindowsTaskSchedulerIdleTrigger")]
    public class WindowsTaskSchedulerIdleTrigger : WindowsTaskSchedulerTriggerBase
    {
        public WindowsTaskSchedulerIdleTrigger()
        {
        }
    }

#endregion
#region WindowsTaskSchedulerTriggerRepetitionSettings Class

    /// <summary>
    /// Repetition settings attached to every trigger through the base class; Interval and Duration
    /// are XML duration strings, and empty means unset.
    /// </summary>
    [XmlRoot("Repetition"), GlobalizedClass("CALSANEX.Support.Resources.WindowsTaskScheduler.Triggers.WindowsTaskSchedulerTriggerRepetitionSettings")]
    public class WindowsTaskSchedulerTriggerRepetitionSettings : GlobalSerializableBase
    {
        #region Fields

            private bool _StopAtDurationEnd = false;
            private string _Interval = string.Empty;
            private string _Duration = string.Empty;

        #endregion
        #region Constructor

        public WindowsTaskSchedulerTriggerRepetitionSettings()
        {
        }

        #endregion
        #region Overrides

        /// <summary>
        /// Returns Summary, so anything that displays the object through ToString shows the
        /// human-readable repetition text.
        /// </summary>
        public override string ToString()
        {
            return (Summary);
        }

        #endregion

        #region Serializable Properties

        [XmlElement("Interval")]
        public string Interval
        {
            get { return(_Interval); }
            set { _Interval = value; }
        }

        [XmlElement("Duration")]
        public string Duration
        {
            get { return(_Duration); }
            set { _Duration = value; }
        }

        #endregion
        #region Non-serializable Properties

        /// <summary>
        /// Builds a display string from the two durations. Interval "PT5M" with empty Duration
        /// gives the indefinite form with the formatted interval; adding Duration "P1D" gives the
        /// two-argument form. An empty Interval gives the no-repetition text whatever Duration
        /// holds.
        /// </summary>
        [ReadOnly(true)]
        [XmlIgnore()]
        public string Summary
        {
            get
            {
                try
                {
                    // Tested before parsing, because XmlConvert.ToTimeSpan throws on an empty
                    // string; without this check an unset interval would show an error message.
                    if (string.IsNullOrEmpty(this.Interval) == true)
                    {
                        return(Resources.WindowsTaskScheduler.Triggers.WindowsTaskSchedulerTriggerRepetitionSettings.NoRepetitionSummary);
                    }
                    TimeSpan oInterval = XmlConvert.ToTimeSpan(this.Interval);
                    // An empty Duration means the repetition has no end, so only the interval is
                    // formatted.
                    if (string.IsNullOrEmpty(this.Duration) == true)
                    {
                        return(string.Format(Resources.WindowsTaskScheduler.Triggers.WindowsTaskSchedulerTriggerRepetitionSettings.RepetitionIndefiniteSummary, TimeSpanSupport.ConvertToString(oInterval)));
                    }
                    else
                    {
                        TimeSpan oDuration = XmlConvert.ToTimeSpan(this.Duration);
                        return(string.Format(Resources.WindowsTaskScheduler.Triggers.WindowsTaskSchedulerTriggerRepetitionSettings.RepetitionSummary, TimeSpanSupport.ConvertToString(oInterval), TimeSpanSupport.ConvertToString(oDuration)));
                    }
                }
                catch (Exception e)
                {
                    // Any parse failure, such as Interval "abc" raising FormatException, becomes
                    // the returned text, so a display reading this getter never sees an exception.
                    return(e.Message);
                }
            }
        }

        /// <summary>
        /// Kept as a plain flag; the Summary getter ignores it, so changing it does not change the
        /// summary text.
        /// </summary>
        [XmlElement("StopAtDurationEnd")]
        public bool StopAtDurationEnd
        {
            get { return(_StopAtDurationEnd); }
            set { _StopAtDurationEnd = value; }
        }

        #endregion
    }

#endregion
#region WindowsTaskSchedulerLogonTrigger Class

    [XmlRoot("LogonTrigger"), GlobalizedClass("CALSANEX.Support.Resources.WindowsTaskScheduler.Triggers.WindowsTaskSchedulerLogonTrigger")]
    public class WindowsTaskSchedulerLogonTrigger : WindowsTaskSchedulerTriggerBase
    {
        #region Fields

            /// <summary>
            /// Defaults to empty rather than null, so code reading UserIdentifier on a new trigger
            /// gets a string.
            /// </summary>
            private string _UserIdentifier = string.Empty;

        #endregion
        #region Constructor

        public WindowsTaskSchedulerLogonTrigger()
        {
        }

        #endregion
        #region Serializable Properties

        [XmlElement("UserId")]
        public string UserIdentifier
        {
            get { return(_UserIdentifier); }
            set { _UserIdentifier = value; }
        }

        #endregion
    }

#endregion
#region WindowsTaskSchedulerTriggers Class

    /// <summary>
    /// Root wrapper that holds the trigger list; ToString reports only how many items it has.
    /// </summary>
    [XmlRoot("Triggers"), GlobalizedClass("CALSANEX.Support.Resources.WindowsTaskScheduler.Triggers.WindowsTaskSchedulerTriggers")]
    public class WindowsTaskSchedulerTriggers : GlobalSerializableBase
    {
        #region Fields

            /// <summary>
            /// Created with the object so Items is non-null on a fresh instance; the public setter
            /// can still replace or null it.
            /// </summary>
            private WindowsTaskSchedulerTriggerCollection _Items = new WindowsTaskSchedulerTriggerCollection();

        #endregion
        #region Constructor

        public WindowsTaskSchedulerTriggers()
        {
        }

        #endregion
        #region Overrides

        public override string ToString()
        {
            // The item count is the only argument passed to the resource format string.
            return (string.Format(Resources.WindowsTaskScheduler.Triggers.WindowsTaskSchedulerTriggers.WindowsTaskSchedulerTriggersSummary, this.Items.Count));
        }

        #endregion

        #region Serializable Properties

        /// <summary>
        /// Each attribute ties one element name to one concrete trigger type, so the items are
        /// written as a flat sequence of sibling elements with no wrapper, each named after its
        /// runtime type. Reading maps each element name back to that type. A new trigger subclass
        /// needs its own attribute here to get its own element name.
        /// </summary>
        [XmlElement("BootTrigger", Type = typeof(WindowsTaskSchedulerBootTrigger))]
        [XmlElement("CalendarTrigger", Type = typeof(WindowsTaskSchedulerCalendarTrigger))]
        [XmlElement("EventTrigger", Type = typeof(WindowsTaskSchedulerEventTrigger))]
        [XmlElement("IdleTrigger", Type = typeof(WindowsTaskSchedulerIdleTrigger))]
        [XmlElement("LogonTrigger", Type = typeof(WindowsTaskSchedulerLogonTrigger))]
        [XmlElement("RegistrationTrigger", Type = typeof(WindowsTaskSchedulerRegistrationTrigger))]
        [XmlElement("SessionStateChangeTrigger", Type = typeof(WindowsTaskSchedulerSessionStateChangeTrigger))]
        [XmlElement("TimeTrigger", Type = typeof(WindowsTaskSchedulerTimeTrigger))]
        [XmlElement("WnfStateChangeTrigger", Type = typeof(WindowsTaskSchedulerWnfStateChangeTrigger))]
        public WindowsTaskSchedulerTriggerCollection Items
        {
            get { return(_Items); }
            set { _Items = value; }
        }

        #endregion
    }

#endregion
#region WindowsTaskSchedulerTriggerCollection Class

    /// <summary>
    /// Serializable and given a custom collection editor so property-grid users can add items of
    /// the different concrete types.
    /// </summary>
    [Serializable]
    [Editor(typeof(DynamicCollectionEditor), typeof(UITypeEditor))]
    public class WindowsTaskSchedulerTriggerCollection : Collection<WindowsTaskSchedulerTriggerBase>
    {
        /// <summary>
        /// Hands Collection&lt;T&gt; a fresh List as its backing store, so the collection begins
        /// empty.
        /// </summary>
        public WindowsTaskSchedulerTriggerCollection() : base(new List<WindowsTaskSchedulerTriggerBase>())
        {
        }
    }

#endregion
#region WindowsTaskSchedulerTriggerBase Class

    /// <summary>
    /// The XmlInclude list lets XmlSerializer recognise every concrete trigger when a value is
    /// typed as this abstract base; it names the same nine types as the Items attributes above.
    /// </summary>
    [XmlInclude(typeof(WindowsTaskSchedulerBootTrigger))]
    [XmlInclude(typeof(WindowsTaskSchedulerCalendarTrigger))]
    [XmlInclude(typeof(WindowsTaskSchedulerEventTrigger))]
    [XmlInclude(typeof(WindowsTaskSchedulerIdleTrigger))]
    [XmlInclude(typeof(WindowsTaskSchedulerLogonTrigger))]
    [XmlInclude(typeof(WindowsTaskSchedulerRegistrationTrigger))]
    [XmlInclude(typeof(WindowsTaskSchedulerSessionStateChangeTrigger))]
    [XmlInclude(typeof(WindowsTaskSchedulerTimeTrigger))]
    [XmlInclude(typeof(WindowsTaskSchedulerWnfStateChangeTrigger))]
    [GlobalizedClass("CALSANEX.Support.Resources.WindowsTaskScheduler.Triggers.WindowsTaskSchedulerTriggerBase")]
    public abstract class WindowsTaskSchedulerTriggerBase : GlobalSerializableBase
    {
        #region Fields

            /// <summary>
            /// Delay, both boundaries and ExecutionTimeLimit hold XML text, and empty means unset;
            /// the typed or display properties below parse them on each read.
            /// </summary>
            private string _Delay = string.Empty;
            private bool _Enabled = true;
            private string _EndBoundaryString = string.Empty;
            private string _ExecutionTimeLimit = string.Empty;
            /// <summary>
            /// Allocated eagerly so every trigger starts with its own repetition object instead of
            /// null.
            /// </summary>
            private WindowsTaskSchedulerTriggerRepetitionSettings _Repetition = new WindowsTaskSchedulerTriggerRepetitionSettings();
            private string _StartBoundaryString = string.Empty;

        #endregion
        #region Constructor

        public WindowsTaskSchedulerTriggerBase()
        {
        }

        #endregion
        #region Overrides

        /// <summary>
        /// Shows the localized display name of the trigger type rather than any of its settings.
        /// </summary>
        public override string ToString()
        {
            return (this.TypeDisplayName);
        }

        #endregion

        #region Serialized Properties

        [XmlElement("Delay")]
        public string Delay
        {
            get { return(_Delay); }
            set { _Delay = value; }
        }

        [XmlElement("Enabled")]
        public bool Enabled
        {
            get { return(_Enabled); }
            set { _Enabled = value; }
        }

        /// <summary>
        /// Raw text of the end boundary as it appears in XML; EndBoundary is the typed view over
        /// the same value.
        /// </summary>
        [XmlElement("EndBoundary")]
        public string EndBoundaryString
        {
            get { return(_EndBoundaryString); }
            set { _EndBoundaryString = value; }
        }

        [XmlElement("ExecutionTimeLimit")]
        public string ExecutionTimeLimit
        {
            get { return(_ExecutionTimeLimit); }
            set { _ExecutionTimeLimit = value; }
        }

        [XmlElement("Repetition")]
        public WindowsTaskSchedulerTriggerRepetitionSettings Repetition
        {
            get { return(_Repetition); }
            set { _Repetition = value; }
        }

        [XmlElement("StartBoundary")]
        public string StartBoundaryString
        {
            get { return(_StartBoundaryString); }
            set { _StartBoundaryString = value; }
        }

        #endregion
        #region Non-serializable Properties

        /// <summary>
        /// Typed view over EndBoundaryString, parsed on each read.
        /// </summary>
        [XmlIgnore()]
        public DateTime EndBoundary
        {
            get
            {
                // An empty string maps to DateTime.MinValue, and the placeholder token maps to
                // DateTime.MaxValue; neither is parsed.
                if (string.IsNullOrEmpty(this.EndBoundaryString) == true)
                {
                    return(DateTime.MinValue);
                }
                else if (StringSupport.Equals(this.EndBoundaryString, "%LocalTimeXmlEx%") == true)
                {
                    return(DateTime.MaxValue);
                }
                // Any other text is parsed in UTC mode. There is no catch here, so unparsable text
                // raises XmlConvert's FormatException to the caller.
                return(XmlConvert.ToDateTime(this.EndBoundaryString, XmlDateTimeSerializationMode.Utc));
            }
            set
            {
                // Writes the UTC form. Setting never produces the empty string or the placeholder
                // token, so the getter's two special cases only arise from deserialized or
                // directly assigned text.
                this.EndBoundaryString = XmlConvert.ToString(value, XmlDateTimeSerializationMode.Utc);
            }
        }

        /// <summary>
        /// Display text for Delay: the no-delay resource when empty, otherwise the parsed duration
        /// formatted by TimeSpanSupport. It has no catch, so invalid duration text throws.
        /// </summary>
        [ReadOnly(true)]
        [XmlIgnore()]
        public string DelayString
        {
            get
            {
                if (string.IsNullOrEmpty(this.Delay) == true)
                {
                    return(Resources.WindowsTaskScheduler.Triggers.WindowsTaskSchedulerTriggerBase.NoDelay);
                }
                return(TimeSpanSupport.ConvertToString(XmlConvert.ToTimeSpan(this.Delay)));
            }
        }

        /// <summary>
        /// Display text for the time limit; the empty case and a zero-length duration both give the
        /// no-limit text.
        /// </summary>
        [ReadOnly(true)]
        [XmlIgnore()]
        public string ExecutionTimeLimitString
        {
            get
            {
                // Wrapped in try so a malformed limit shows its error message instead of throwing
                // from the getter.
                try
                {
                    if (string.IsNullOrEmpty(this.ExecutionTimeLimit) == true)
                    {
                        return(Resources.WindowsTaskScheduler.Triggers.WindowsTaskSchedulerTriggerBase.NoExecutionTimeLimit);
                    }
                    // The local named TimeSpan hides the type for the rest of the block, so
                    // TimeSpan.Ticks on the next line reads this value's ticks.
                    TimeSpan TimeSpan = XmlConvert.ToTimeSpan(this.ExecutionTimeLimit);
                    // "PT0S" parses to zero ticks and shows as no limit, while "PT72H" goes into
                    // the summary format as its formatted duration.
                    return(TimeSpan.Ticks == 0 ? Resources.WindowsTaskScheduler.Triggers.WindowsTaskSchedulerTriggerBase.NoExecutionTimeLimit : string.Format(Resources.WindowsTaskScheduler.Triggers.WindowsTaskSchedulerTriggerBase.ExecutionTimeLimitSummary, TimeSpanSupport.ConvertToString(TimeSpan)));
                }
                catch (Exception e)
                {
                    return(e.Message);
                }
            }
        }

        /// <summary>
        /// Mirror of EndBoundary over StartBoundaryString: empty gives MinValue, the placeholder
        /// token gives MaxValue, and anything else is parsed as UTC with no catch.
        /// </summary>
        [XmlIgnore()]
        public DateTime StartBoundary
        {
            get
            {
                if (string.IsNullOrEmpty(this.StartBoundaryString) == true)
                {
                    return(DateTime.MinValue);
                }
                else if (StringSupport.Equals(this.StartBoundaryString, "%LocalTimeXmlEx%") == true)
                {
                    return(DateTime.MaxValue);
                }
                return(XmlConvert.ToDateTime(this.StartBoundaryString, XmlDateTimeSerializationMode.Utc));
            }
            set
            {
                // Stores the UTC text form, so reading the value back goes through the parse
                // branch of the getter.
                this.StartBoundaryString = XmlConvert.ToString(value, XmlDateTimeSerializationMode.Utc);
            }
        }

        /// <summary>
        /// Read-only and not serialized; it exists for display and as the ToString result.
        /// </summary>
        [ReadOnly(true)]
        [XmlIgnore()]
        public string TypeDisplayName
        {
            get
            {
                // Looks up the "DisplayName" key through the inherited ResolveString.
                return(this.ResolveString("DisplayName"));
            }
        }

        #endregion
    }

#endregion
#region WindowsTaskSchedulerShowMessageAction Class

    /// <summary>
    /// Action holding a title and a multiline body, both stored as plain strings.
    /// </summary>
    [XmlRoot("ShowMessage"), GlobalizedClass("CALSANEX.Support.Resources.WindowsTaskScheduler.Actions.WindowsTaskSchedulerShowMessageAction")]
    public class WindowsTaskSchedulerShowMessageAction : WindowsTaskSchedulerActionBase
    {
        #region Fields

            private string _Title = string.Empty;
            private string _Body = string.Empty;

        #endregion
        #region Constructor

        public WindowsTaskSchedulerShowMessageAction()
        {
        }

        #endregion
        #region Serializable Properties

        [XmlElement("Title")]
        public string Title
        {
            get { return(_Title); }
            set { _Title = value; }
        }

        [XmlElement("Body"), Editor(typeof(MultilineStringEditor), typeof(UITypeEditor))]
        public string Body
        {
            get { return(_Body); }
            set { _Body = value; }
        }

        #endregion
    }

#endregion
#region WindowsTaskSchedulerSendEmailAction Action

    /// <summary>
    /// E-mail action whose fields are free text with no format checks; Attachments is the only
    /// collection.
    /// </summary>
    [XmlRoot("SendEmail"), GlobalizedClass("CALSANEX.Support.Resources.WindowsTaskScheduler.Actions.WindowsTaskSchedulerSendEmailAction")]
    public class WindowsTaskSchedulerSendEmailAction : WindowsTaskSchedulerActionBase
    {
        #region Fields

            /// <summary>
            /// Created with the object so a new action serializes an empty attachment list rather
            /// than skipping a null one.
            /// </summary>
            private SerializableStringCollection _Attachments = new SerializableStringCollection();
            private string _Body= string.Empty;
            private string _FromAddress = string.Empty;
            private string _Server = string.Empty;
            private string _Subject = string.Empty;
            private string _ToAddress = string.Empty;

        #endregion
        #region Constructor

        public WindowsTaskSchedulerSendEmailAction()
        {
        }

        #endregion
        #region Serializable Properties

        /// <summary>
        /// With no XmlArray attribute, the list is written inside a wrapper element named after the
        /// property, with one File element per string.
        /// </summary>
        [XmlArrayItem("File")]
        public SerializableStringCollection Attachments
        {
            get { return(_Attachments); }
            set { _Attachments = value; }
        }

        [XmlElement("Body"), Editor(typeof(MultilineStringEditor), typeof(UITypeEditor))]
        public string Body
        {
            get { return(_Body); }
            set { _Body = value; }
        }

        [XmlElement("From")]
        public string FromAddress
        {
            get { return(_FromAddress); }
            set { _FromAddress = value; }
        }

        [XmlElement("Server")]
        public string Server
        {
            get { return(_Server); }
            set { _Server = value; }
        }

        [XmlElement("Subject")]
        public string Subject
        {
            get { return(_Subject); }
            set { _Subject = value; }
        }

        [XmlElement("To")]
        public string ToAddress
        {
            get { return(_ToAddress); }
            set { _ToAddress = value; }
        }

        #endregion
    }

#endregion
#region WindowsTaskSchedulerExecuteAction Class

    /// <summary>
    /// Action that names a command with optional arguments and a working directory, all stored as
    /// unparsed text.
    /// </summary>
    [XmlRoot("Exec"), GlobalizedClass("CALSANEX.Support.Resources.WindowsTaskScheduler.Actions.WindowsTaskSchedulerExecuteAction")]
    public class WindowsTaskSchedulerExecuteAction : WindowsTaskSchedulerActionBase
    {
        #region Fields

            private string _Arguments = string.Empty;
            private string _Command = string.Empty;
            private string _WorkingDirectory = string.Empty;

        #endregion
        #region Constructor

        public WindowsTaskSchedulerExecuteAction()
        {
        }

        #endregion
        #region Serialized Properties

        [XmlElement("Arguments")]
        public string Arguments
        {
            get { return(_Arguments); }
            set { _Arguments = value; }
        }

        [XmlElement("Command")]
        public string Command
        {
            get { return(_Command); }
            set { _Command = value; }
        }

        [XmlElement("WorkingDirectory")]
        public string WorkingDirectory
        {
            get { return(_WorkingDirectory); }
            set { _WorkingDirectory = value; }
        }

        #endregion
    }

#endregion
#region WindowsTaskSchedulerTaskActions Class

    /// <summary>
    /// Root wrapper for the action list plus a Context value.
    /// </summary>
    [XmlRoot("Actions"), GlobalizedClass("CALSANEX.Support.Resources.WindowsTaskScheduler.Actions.WindowsTaskSchedulerTaskActions")]
    public class WindowsTaskSchedulerTaskActions : GlobalSerializableBase
    {
        #region Fields

            private string _Context = string.Empty;
            /// <summary>
            /// Created with the object so Items is non-null on a fresh instance.
            /// </summary>
            private WindowsTaskSchedulerActionCollection _Items = new WindowsTaskSchedulerActionCollection();

        #endregion
        #region Constructor

        public WindowsTaskSchedulerTaskActions()
        {
        }

        #endregion
        #region Overrides

        public override string ToString()
        {
            return (string.Format(Resources.WindowsTaskScheduler.Actions.WindowsTaskSchedulerTaskActions.WindowsTaskSchedulerTaskActionsSummary, this.Items.Count));
        }

        #endregion

        #region Serializable Properties

        /// <summary>
        /// Serialized as an attribute of the Actions element rather than as a child element.
        /// </summary>
        [XmlAttribute("Context")]
        public string Context
        {
            get { return(_Context); }
            set { _Context = value; }
        }

        /// <summary>
        /// Same scheme as the trigger list: each concrete action type gets its own element name and
        /// the items are written as unwrapped siblings.
        /// </summary>
        [XmlElement("Exec", Type = typeof(WindowsTaskSchedulerExecuteAction))]
        [XmlElement("SendEmail", Type = typeof(WindowsTaskSchedulerSendEmailAction))]
        [XmlElement("ShowMessage", Type = typeof(WindowsTaskSchedulerShowMessageAction))]
        public WindowsTaskSchedulerActionCollection Items
        {
            get { return(_Items); }
            set { _Items = value; }
        }

        #endregion
    }

#endregion
#region WindowsTaskSchedulerActionCollection Class

    [Serializable]
    [Editor(typeof(DynamicCollectionEditor), typeof(UITypeEditor))]
    public class WindowsTaskSchedulerActionCollection : Collection<WindowsTaskSchedulerActionBase>
    {
        /// <summary>
        /// Passes a fresh List to Collection&lt;T&gt; as its backing store.
        /// </summary>
        public WindowsTaskSchedulerActionCollection() : base(new List<WindowsTaskSchedulerActionBase>())
        {
        }
    }

#endregion
#region WindowsTaskSchedulerActionBase class

    /// <summary>
    /// Registers the three concrete actions with XmlSerializer for values typed as this base; it
    /// matches the three names mapped on Items.
    /// </summary>
    [XmlInclude(typeof(WindowsTaskSchedulerExecuteAction))]
    [XmlInclude(typeof(WindowsTaskSchedulerSendEmailAction))]
    [XmlInclude(typeof(WindowsTaskSchedulerShowMessageAction))]
    [GlobalizedClass("CALSANEX.Support.Resources.WindowsTaskScheduler.Actions.WindowsTaskSchedulerActionBase")]
    public abstract class WindowsTaskSchedulerActionBase : GlobalSerializableBase
    {
        public WindowsTaskSchedulerActionBase()
        {
        }
    }

#endregion
#region WindowsTaskSchedulerTaskNetworkSettings Class

    /// <summary>
    /// Network settings kept as two plain strings, Id and Name, with no parsing.
    /// </summary>
    [XmlRoot("NetworkSettings"), GlobalizedClass("CALSANEX.Support.Resources.WindowsTaskScheduler.WindowsTaskSchedulerTaskNetworkSettings")]
    public class WindowsTaskSchedulerTaskNetworkSettings : GlobalSerializableBase
    {
        #region Fields

            private string _Identifier = string.Empty;
            private string _NetworkName = string.Empty;

        #endregion
        #region Constructor

        public WindowsTaskSchedulerTaskNetworkSettings()
        {
        }

        #endregion
        #region Serializable Properties

        [XmlElement("Id")]
        public string Identifier
        {
            get { return(_Identifier); }
            set { _Identifier = value; }
        }

        [XmlElement("Name")]
        public string NetworkName
        {
            get { return(_NetworkName); }
            set { _NetworkName = value; }
        }

        #endregion
    }

#endregion
#region WindowsTaskSchedulerTaskIdleSettings Class

    /// <summary>
    /// Idle settings; Duration and WaitTimeout are XML duration strings that are stored but never
    /// parsed here.
    /// </summary>
    [XmlRoot("IdleSettings"), GlobalizedClass("CALSANEX.Support.Resources.WindowsTaskScheduler.WindowsTaskSchedulerTaskIdleSettings")]
    public class WindowsTaskSchedulerTaskIdleSettings : GlobalSerializableBase
    {
        #region Fields

            private bool _RestartOnIdle = false;
            private string _Duration = string.Empty;
            private string _WaitTimeout = string.Empty;
            /// <summary>
            /// The defaults differ: StopOnIdleEnd starts true while RestartOnIdle starts false, so
            /// a new object already asks to stop when idle ends.
            /// </summary>
            private bool _StopOnIdleEnd = true;

        #endregion
        #region Constructor

        public WindowsTaskSchedulerTaskIdleSettings()
        {
        }

        #endregion
        #region Serialized Properties

        [XmlElement("Duration")]
        public string Duration
        {
            get { return(_Duration); }
            set { _Duration = value; }
        }              

        [XmlElement("WaitTimeout")]
        public string WaitTimeout
        {
            get { return(_WaitTimeout); }
            set { _WaitTimeout = value; }
        }        

        [XmlElement("RestartOnIdle")]
        public bool RestartOnIdle
        {
            get { return(_RestartOnIdle); }
            set { _RestartOnIdle = value; }
        }

        [XmlElement("StopOnIdleEnd")]
        public bool StopOnIdleEnd
        {
            get { return(_StopOnIdleEnd); }
            set { _StopOnIdleEnd = value; }
        }

        #endregion
    }

#endregion
#region WindowsTaskSchedulerTaskRestartSettings Class

    /// <summary>
    /// Restart-on-failure settings; Summary treats a missing interval, a zero count or a zero
    /// interval all as no restart.
    /// </summary>
    [XmlRoot("RestartOnFailure"), GlobalizedClass("CALSANEX.Support.Resources.WindowsTaskScheduler.WindowsTaskSchedulerTaskRestartSettings")]
    public class WindowsTaskSchedulerTaskRestartSettings : GlobalSerializableBase
    {
        #region Fields

            private int _Count = 0;
            private string _Interval = string.Empty;

        #endregion
        #region Constructor

        public WindowsTaskSchedulerTaskRestartSettings()
        {
        }

        #endregion
        #region Overrides

        /// <summary>
        /// Returns Summary so displays show the restart text rather than the type name.
        /// </summary>
        public override string ToString()
        {
            return (Summary);
        }

        #endregion
        #region Non-serializable Properties

        /// <summary>
        /// Count 3 with Interval "PT1M" formats RestartSummary with the formatted minute first and
        /// 3 second; an empty Interval returns DoNotRestart without parsing.
        /// </summary>
        [ReadOnly(true)]
        [XmlIgnore()]
        public string Summary
        {
            get
            {
                try
                {
                    if (string.IsNullOrEmpty(this.Interval) == true)
                    {
                        return(Resources.WindowsTaskScheduler.WindowsTaskSchedulerTaskRestartSettings.DoNotRestart);
                    }
                    TimeSpan oInterval = XmlConvert.ToTimeSpan(this.Interval);
                    // A positive interval with Count 0, or "PT0S" with any count, still means no
                    // restart, so both are checked after parsing.
                    if ((this.Count == 0) || (oInterval.Ticks == 0))
                    {
                        return(Resources.WindowsTaskScheduler.WindowsTaskSchedulerTaskRestartSettings.DoNotRestart);
                    }
                    string sInterval = TimeSpanSupport.ConvertToString(oInterval);
                    return(string.Format(Resources.WindowsTaskScheduler.WindowsTaskSchedulerTaskRestartSettings.RestartSummary, sInterval, this.Count));
                }
                catch (Exception e)
                {
                    // A malformed Interval raises FormatException, which becomes the returned text
                    // so the getter never throws.
                    return(e.Message);
                }
            }
        }

        #endregion

        #region Serializable Properties

        /// <summary>
        /// Plain int with no range check; Summary treats only 0 as no restart and formats any other
        /// value as given.
        /// </summary>
        [XmlElement("Count")]
        public int Count
        {
            get { return(_Count); }
            set { _Count = value; }
        }

        [XmlElement("Interval")]
        public string Interval
        {
            get { return(_Interval); }
            set { _Interval = value; }
        }

        #endregion
    }

#endregion
}
