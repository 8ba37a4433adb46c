namespace CALSANEX.Support
{
  using System;
  using System.Xml.Serialization;
  using System.ComponentModel;

  [XmlRoot(ElementName = "Schedule")]
  [GlobalizedClass("CALSANEX.Support.Resources.Schedule.SerializableWeeklySchedule")]
  [Serializable]
  public class SerializableWeeklySchedule : SerializableScheduleBase
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="SerializableWeeklySchedule"/> class.
    /// </summary>
    public SerializableWeeklySchedule()
    {
    }

    /// <summary>
    /// Creates a new <see cref="SerializableWeeklySchedule"/> that is a copy of the current instance.
    /// </summary>
    /// <returns>A new <see cref="SerializableWeeklySchedule"/> that is a copy of the current instance.</returns>
    public SerializableWeeklySchedule Clone()
    {
      return (SerializableWeeklySchedule)BinarySerializationSupport.Clone(this);
    }

    #region DaysOfWeek

    [XmlArrayItem("DayOfWeek")]
    public SerializableDayOfWeekCollection DaysOfWeek
    {
      get
      {
        return _DaysOfWeek;
      }
      set
      {
        _DaysOfWeek = value;
      }
    }

    #region Fields
    
    private SerializableDayOfWeekCollection _DaysOfWeek = new SerializableDayOfWeekCollection();

    #endregion

    #endregion

    #region TypeDisplayName

    /// <summary>
    /// Gets the user displayable type name.
    /// </summary>
    public override string TypeDisplayName
    {
      get { return global::CALSANEX.Support.Resources.Schedule.SerializableWeeklySchedule.DisplayName; }
    }

    #endregion

    #region IsValid

    #region IsValid

    [ReadOnly(true)]
    public override bool IsValid
    {
      get
      {
        if (!Enabled)
        {
          return true;
        }

        if (StartDate == DateTime.MinValue)
        {
          return false;
        }

        if (this.EndDate < StartDate)
        {
          return false;
        }

        // An enabled weekly schedule needs at least one day; the start and end dates must be
        // checked first.
        if (this.DaysOfWeek.Count == 0)
        {
          return false;
        }

        return true;
      }
    }
    #endregion

    #region Summary

    [XmlAttribute]
    [ReadOnly(true)]
    public override string Summary
    {
      get
      {
        if (!Enabled)
        {
          return global::CALSANEX.Support.Resources.Schedule.SerializableScheduleBase.ScheduleDisabledSummary;
        }

        if (StartDate == DateTime.MinValue)
        {
          return global::CALSANEX.Support.Resources.Schedule.SerializableScheduleBase.StartDateNotSetSummary;
        }

        if (this.EndDate < StartDate)
        {
          // The message is taken from the monthly schedule's resources.
          return global::CALSANEX.Support.Resources.Schedule.SerializableMonthlySchedule.EndDayPrecedesStartDateException;
        }

        if (HasExpired)
        {
          return global::CALSANEX.Support.Resources.Schedule.SerializableWeeklySchedule.ScheduleExpiredSummary;
        }

        if (this.DaysOfWeek.Count == 0)
        {
          return global::CALSANEX.Support.Resources.Schedule.SerializableWeeklySchedule.DaysNotSetSummary;
        }

        // All seven days selected is shown as a single "every day" phrase.
        string daysOfWeek = DaysOfWeek.Count == 7 ? global::CALSANEX.Support.Resources.Schedule.SerializableWeeklySchedule.EveryDay : DaysOfWeek.ToDisplayNames().ToCsv();

        string expiresSummary = EndDate == DateTime.MaxValue ? global::CALSANEX.Support.Resources.Schedule.SerializableWeeklySchedule.ExpiresNeverSummary :
          String.Format(global::CALSANEX.Support.Resources.Schedule.SerializableWeeklySchedule.ExpiresSummary,
          StringSupport.GetDisplayValue(this.EndDate));

        return String.Format(global::CALSANEX.Support.Resources.Schedule.SerializableWeeklySchedule.SerializableWeeklyScheduleSummary,
          daysOfWeek, StartDate.ToLongTimeString(), StringSupport.GetDisplayValue(StartDate), expiresSummary);
      }
      set { }
    }

    #endregion

    #endregion

    #region GetEffectiveStartDate()

    /// <summary>
    /// Same rule as the monthly schedule: before the start day, the start is returned as is;
    /// otherwise the start's hour and minute are placed on the given day.
    /// </summary>
    private DateTime GetEffectiveStartDate(DateTime value)
    {
      if (StartDate.Date > value.Date)
      {
        return StartDate;
      }
      else
      {
        return new DateTime(value.Year, value.Month, value.Day, this.StartDate.Hour, this.StartDate.Minute, 0);
      }
    }

    #endregion

    #region GetNextExecutionDate()

    public override DateTime GetNextExecutionDate()
    {
      return GetNextExecutionDate(System.DateTime.Now);
    }

    /// <summary>
    /// Returns the next <see cref="DateTime"/> on which this schedule should run. If this schedule should not execute, the method will return
    /// <see cref="DateTime.MinValue"/>.
    ///	</summary>
    public override DateTime GetNextExecutionDate(DateTime value)
    {
      DateTime next = GetNextExecutionDateInternal(value);
      if (next > this.EndDate)
      {
        return DateTime.MinValue;
      }
      else
      {
        return next;
      }
    }

    private DateTime GetNextExecutionDateInternal(DateTime value)
    {
      if (!Enabled)
      {
        return DateTime.MinValue;
      }

      if (DaysOfWeek.Count == 0)
      {
        return DateTime.MinValue;
      }

      if (GetHasExpired(value))
      {
        return DateTime.MinValue;
      }

      value = GetDateTimeWithoutSeconds(value);
      DateTime currentSync = GetEffectiveStartDate(value);

      // A matching day today still counts when its time is not earlier than value; both are
      // compared without seconds.
      if (DaysOfWeek.Contains(currentSync.DayOfWeek))
      {
        if (currentSync.Date != value.Date)
        {
          return currentSync;
        }
        else
        {
          if (currentSync.TimeOfDay < value.TimeOfDay)
          {
            //this is no good, move on and find the next one in here
          }
          else
          {
            return currentSync;
          }
        }
      }

      // Seven steps reach every weekday, so any non-empty DaysOfWeek finds a match. AddDays keeps
      // the time from currentSync.
      for (int i = 0; i < 7; i++)
      {
        currentSync = currentSync.AddDays(1);
        if (DaysOfWeek.Contains(currentSync.DayOfWeek))
        {
          return currentSync;
        }
      }

      return DateTime.MinValue;
    }

    #endregion
  }
}
