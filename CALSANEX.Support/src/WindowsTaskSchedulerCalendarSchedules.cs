using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace CALSANEX.Support
{
    #region WindowsTaskSchedulerCalendarTriggerByDay Class

    /// <summary>
    /// A calendar trigger's daily schedule (the ScheduleByDay element).
    /// </summary>
    [Serializable(), GlobalizedClass("CALSANEX.Support.Resources.WindowsTaskScheduler.Triggers.WindowsTaskSchedulerCalendarTrigger")]
    public class WindowsTaskSchedulerCalendarTriggerByDay : GlobalSerializableBase
    {
        [XmlElement("DaysInterval")]
        public int DaysInterval { get; set; } = 1;
    }

    #endregion
    #region WindowsTaskSchedulerCalendarTriggerByWeek Class

    /// <summary>
    /// A calendar trigger's weekly schedule (the ScheduleByWeek element).
    /// </summary>
    [Serializable(), GlobalizedClass("CALSANEX.Support.Resources.WindowsTaskScheduler.Triggers.WindowsTaskSchedulerCalendarTrigger")]
    public class WindowsTaskSchedulerCalendarTriggerByWeek : GlobalSerializableBase
    {
        [XmlElement("WeeksInterval")]
        public int WeeksInterval { get; set; } = 1;

        [XmlElement("DaysOfWeek")]
        public WindowsTaskSchedulerDaysOfWeek DaysOfWeek { get; set; } = new WindowsTaskSchedulerDaysOfWeek();
    }

    #endregion
    #region WindowsTaskSchedulerCalendarTriggerByMonth Class

    /// <summary>
    /// A calendar trigger's monthly schedule on days of the month (the ScheduleByMonth element); a day is 1 to 31 or
    /// "Last".
    /// </summary>
    [Serializable(), GlobalizedClass("CALSANEX.Support.Resources.WindowsTaskScheduler.Triggers.WindowsTaskSchedulerCalendarTrigger")]
    public class WindowsTaskSchedulerCalendarTriggerByMonth : GlobalSerializableBase
    {
        [XmlArray("DaysOfMonth"), XmlArrayItem("Day")]
        public SerializableStringCollection DaysOfMonth { get; set; } = new SerializableStringCollection();

        [XmlElement("Months")]
        public WindowsTaskSchedulerMonths Months { get; set; } = new WindowsTaskSchedulerMonths();
    }

    #endregion
    #region WindowsTaskSchedulerCalendarTriggerByMonthDayOfWeek Class

    /// <summary>
    /// A calendar trigger's monthly schedule on weekdays of given weeks (the ScheduleByMonthDayOfWeek element); a week
    /// is 1 to 4 or "Last".
    /// </summary>
    [Serializable(), GlobalizedClass("CALSANEX.Support.Resources.WindowsTaskScheduler.Triggers.WindowsTaskSchedulerCalendarTrigger")]
    public class WindowsTaskSchedulerCalendarTriggerByMonthDayOfWeek : GlobalSerializableBase
    {
        [XmlArray("Weeks"), XmlArrayItem("Week")]
        public SerializableStringCollection Weeks { get; set; } = new SerializableStringCollection();

        [XmlElement("DaysOfWeek")]
        public WindowsTaskSchedulerDaysOfWeek DaysOfWeek { get; set; } = new WindowsTaskSchedulerDaysOfWeek();

        [XmlElement("Months")]
        public WindowsTaskSchedulerMonths Months { get; set; } = new WindowsTaskSchedulerMonths();
    }

    #endregion
    #region WindowsTaskSchedulerDaysOfWeek Class

    /// <summary>
    /// The days of the week a schedule runs on; each chosen day is an empty element named after it.
    /// </summary>
    [Serializable(), GlobalizedClass("CALSANEX.Support.Resources.WindowsTaskScheduler.Triggers.WindowsTaskSchedulerDaysOfWeek")]
    public class WindowsTaskSchedulerDaysOfWeek : GlobalSerializableBase
    {
        private static readonly string[] Names = { "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday" };

        public override string ToString()
        {
            return Summary;
        }

        [XmlElement("Monday")] public string MondayElement { get; set; }
        [XmlElement("Tuesday")] public string TuesdayElement { get; set; }
        [XmlElement("Wednesday")] public string WednesdayElement { get; set; }
        [XmlElement("Thursday")] public string ThursdayElement { get; set; }
        [XmlElement("Friday")] public string FridayElement { get; set; }
        [XmlElement("Saturday")] public string SaturdayElement { get; set; }
        [XmlElement("Sunday")] public string SundayElement { get; set; }

        private string[] Elements
        {
            get { return new string[] { MondayElement, TuesdayElement, WednesdayElement, ThursdayElement, FridayElement, SaturdayElement, SundayElement }; }
        }

        /// <summary>
        /// The chosen days, or EveryDay or NoDays.
        /// </summary>
        [XmlIgnore(), ReadOnly(true)]
        public string Summary
        {
            get
            {
                List<string> days = new List<string>();
                string[] elements = Elements;
                for (int i = 0; i < Names.Length; i++)
                {
                    if (elements[i] != null) days.Add(ResolveString(Names[i]));
                }
                if (days.Count == 0) return ResolveString("NoDays");
                if (days.Count == Names.Length) return ResolveString("EveryDay");
                return string.Join(", ", days.ToArray());
            }
        }
    }

    #endregion
    #region WindowsTaskSchedulerMonths Class

    /// <summary>
    /// The months a schedule runs in; each chosen month is an empty element named after it.
    /// </summary>
    [Serializable(), GlobalizedClass("CALSANEX.Support.Resources.WindowsTaskScheduler.Triggers.WindowsTaskSchedulerMonths")]
    public class WindowsTaskSchedulerMonths : GlobalSerializableBase
    {
        public override string ToString()
        {
            List<string> months = new List<string>();
            string[] elements = { JanuaryElement, FebruaryElement, MarchElement, AprilElement, MayElement, JuneElement, JulyElement, AugustElement, SeptemberElement, OctoberElement, NovemberElement, DecemberElement };
            for (int i = 0; i < elements.Length; i++)
            {
                if (elements[i] != null) months.Add(ResolveString(((Month)(i + 1)).ToString()));
            }
            if (months.Count == 0) return ResolveString("NoMonths");
            if (months.Count == elements.Length) return ResolveString("EveryMonth");
            return string.Join(", ", months.ToArray());
        }

        [XmlElement("January")] public string JanuaryElement { get; set; }
        [XmlElement("February")] public string FebruaryElement { get; set; }
        [XmlElement("March")] public string MarchElement { get; set; }
        [XmlElement("April")] public string AprilElement { get; set; }
        [XmlElement("May")] public string MayElement { get; set; }
        [XmlElement("June")] public string JuneElement { get; set; }
        [XmlElement("July")] public string JulyElement { get; set; }
        [XmlElement("August")] public string AugustElement { get; set; }
        [XmlElement("September")] public string SeptemberElement { get; set; }
        [XmlElement("October")] public string OctoberElement { get; set; }
        [XmlElement("November")] public string NovemberElement { get; set; }
        [XmlElement("December")] public string DecemberElement { get; set; }
    }

    #endregion
}
