namespace CALSANEX.Support
{
  using System;
  using System.Collections.Generic;
  using System.Xml.Serialization;
  using System.ComponentModel;

  /// <summary>
  /// Provides functionality for schedule to execute monthly.
  /// </summary>
  [XmlRoot(ElementName = "Schedule")]
  [GlobalizedClass("CALSANEX.Support.Resources.Schedule.SerializableMonthlySchedule")]
  [Serializable]
  public class SerializableMonthlySchedule : SerializableScheduleBase
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="SerializableMonthlySchedule"/> class.
    /// </summary>
    public SerializableMonthlySchedule()
    {
    }

    /// <summary>
    /// Creates a new <see cref="SerializableMonthlySchedule"/> that is a copy of the current instance.
    /// </summary>
    /// <returns>A new <see cref="SerializableMonthlySchedule"/> that is a copy of the current instance.</returns>
    public SerializableMonthlySchedule Clone()
    {
      return (SerializableMonthlySchedule)BinarySerializationSupport.Clone(this);
    }

    #region Days

    /// <summary>
    /// List of numbers identifying the day(s) during the month this schedule will run on.
    /// </summary>
    [XmlArrayItem("Day")]
    public SerializableIntegerCollection Days
    {
      get
      {
        // Days outside 1 to 31 are removed from the stored collection itself on every read, not
        // only from the returned view.
        RemoveInvalidDays(_Days);
        return _Days;
      }
      set
      {
        _Days = value;
      }
    }

    #region Fields

    private SerializableIntegerCollection _Days = new SerializableIntegerCollection();

    #endregion

    private void RemoveInvalidDays(SerializableIntegerCollection days)
    {
      // Iterates backwards so RemoveAt does not shift the indices still to be visited.
      for (int i = days.Count - 1; i >= 0; i--)
      {
        if (days[i] < 1 || days[i] > 31)
        {
          days.RemoveAt(i);
        }
      }
    }

    #endregion

    #region Months

    /// <summary>
    /// List of months this schedule will run on.
    /// </summary>
    [XmlArrayItem("Month")]
    public SerializableMonthCollection Months
    {
      get
      {
        return _Months;
      }
      set
      {
        _Months = value;
      }
    }

    #region Fields

    private SerializableMonthCollection _Months = new SerializableMonthCollection();

    #endregion

    #endregion

    #region TypeDisplayName

    /// <summary>
    /// Gets the user displayable type name.
    /// </summary>
    public override string TypeDisplayName
    {
      get { return global::CALSANEX.Support.Resources.Schedule.SerializableMonthlySchedule.DisplayName; }
    }

    #endregion

    #region IsValid

    #region IsValid

    [ReadOnly(true)]
    public override bool IsValid
    {
      get
      {
        // A disabled schedule always counts as valid, whatever its other settings.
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

        if (this.Months.Count == 0)
        {
          return false;
        }

        if (this.Days.Count == 0)
        {
          return false;
        }

        // Passes if at least one selected day exists in at least one selected month; it does not
        // require a usable day in every month.
        if (!HasValidDays)
        {
          //there are no days in one of the months that the schedule exists in
          //e.g. 31st August
          return false;
        }

        return true;
      }
    }

    [Browsable(false)]
    private bool HasValidDays
    {
      get
      {
        foreach (Month month in Months)
        {
          // Month lengths are taken from the current year, so February has 29 days only in a leap
          // year.
          int daysInMoth = DateTime.DaysInMonth(DateTime.Now.Year, (int)month);

          foreach (int day in Days)
          {
            if (day <= daysInMoth)
            {
              return true; //this is good for a month
            }
          }
        }

        //no day for any month is valid
        return false;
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
          // Uses the same resource as the weekly schedule for an end date before the start date.
          return global::CALSANEX.Support.Resources.Schedule.SerializableMonthlySchedule.EndDayPrecedesStartDateException;
        }

        if (HasExpired)
        {
          return global::CALSANEX.Support.Resources.Schedule.SerializableMonthlySchedule.ScheduleExpiredSummary;
        }

        if (this.Months.Count == 0)
        {
          return global::CALSANEX.Support.Resources.Schedule.SerializableMonthlySchedule.MonthsNotSetSummary;
        }

        if (this.Days.Count == 0)
        {
          return global::CALSANEX.Support.Resources.Schedule.SerializableMonthlySchedule.DaysNotSetSummary;
        }

        if (!this.HasValidDays)
        {
          return global::CALSANEX.Support.Resources.Schedule.SerializableMonthlySchedule.NoValidDaysSummary;
        }

        string daysValue = this.Days.ToCsv();
        string dayWord = Days.Count == 1 ? global::CALSANEX.Support.Resources.Schedule.SerializableMonthlySchedule.DayWord : global::CALSANEX.Support.Resources.Schedule.SerializableMonthlySchedule.DaysWord;
        // All 12 months selected is shown as a single "every month" phrase instead of a list.
        string monthsValue = Months.Count == 12 ? global::CALSANEX.Support.Resources.Schedule.SerializableMonthlySchedule.EveryMonth : Months.ToDisplayNames().ToCsv();
        // A maximum end date is used to mean the schedule never expires.
        string expiresSummary = EndDate == DateTime.MaxValue ? global::CALSANEX.Support.Resources.Schedule.SerializableMonthlySchedule.ExpiresNeverSummary :
          String.Format(global::CALSANEX.Support.Resources.Schedule.SerializableMonthlySchedule.ExpiresSummary,
          StringSupport.GetDisplayValue(this.EndDate));

        return String.Format(global::CALSANEX.Support.Resources.Schedule.SerializableMonthlySchedule.SerializableMonthlyScheduleSummary,
          dayWord, daysValue, monthsValue, StartDate.ToLongTimeString(), StringSupport.GetDisplayValue(StartDate), expiresSummary);
      }
      // The setter is empty, presumably so XML serialization can write the attribute; values read
      // back in are ignored.
      set { }
    }

    #endregion

    #endregion

    #region GetEffectiveStartDate()

    /// <summary>
    /// Before the start day, the start date is returned as is; otherwise the start time is moved
    /// onto the given day with seconds dropped. Example: start 1 Jan 09:30, value 5 Mar 14:00 gives
    /// 5 Mar 09:30.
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
    /// Returns the next <see cref="DateTime"/> on which this schedule should run. If this schedule should not run the method will return
    /// <see cref="DateTime.MinValue"/>.
    ///	</summary>
    public override DateTime GetNextExecutionDate(DateTime value)
    {
      DateTime next = GetNextExecutionDateInternal(value);
      // A run that falls after EndDate is reported as no run. A MinValue result never exceeds
      // EndDate and passes through unchanged.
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

      if (this.Months.Count == 0)
      {
        return DateTime.MinValue;
      }

      if (this.Days.Count == 0)
      {
        return DateTime.MinValue;
      }

      if (GetHasExpired(value))
      {
        return DateTime.MinValue;
      }

      value = GetDateTimeWithoutSeconds(value);
      DateTime currentSync = GetEffectiveStartDate(value);

      if (Months.Contains((Month)currentSync.Month))
      {
        if (Days.Contains(currentSync.Day))
        {
          if (currentSync.Date != value.Date)
          {
            return currentSync;
          }
          else
          {
            // If today's slot has already passed, the search falls through to later days in the
            // current month.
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

        // Days later in the current month are tried first; their time includes the start's
        // seconds, unlike the effective start date.
        for (int day = currentSync.Day + 1; day <= DateTime.DaysInMonth(currentSync.Year, currentSync.Month); day++)
        {
          currentSync = new DateTime(currentSync.Year, currentSync.Month, day, this.StartDate.Hour, this.StartDate.Minute, this.StartDate.Second);
          if (Days.Contains(currentSync.Day))
          {
            return currentSync;
          }
        }
      }

      // Searches up to twelve following months. AddMonths clamps the day, for example 31 Jan
      // becomes 28 or 29 Feb, and the inner loop then restarts the search at day 1.
      for (int i = 1; i <= 12; i++)
      {
        currentSync = currentSync.AddMonths(1);
        if (Months.Contains((Month)currentSync.Month))
        {
          int daysInThisMonth = DateTime.DaysInMonth(currentSync.Year, currentSync.Month);
          for (int day = 1; day <= daysInThisMonth; day++)
          {
            currentSync = new DateTime(currentSync.Year, currentSync.Month, day, this.StartDate.Hour, this.StartDate.Minute, this.StartDate.Second);
            if (Days.Contains(currentSync.Day))
            {
              return currentSync;
            }
          }
        }
      }

      return DateTime.MinValue;
    }

    #endregion
  }
}
