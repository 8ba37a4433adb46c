namespace CALSANEX.Support
{
  using System;
  using System.ComponentModel;
  using System.Xml.Serialization;

  /// <summary>
  /// Provides functionality for a schedule that executes only once.
  /// </summary>
  [XmlRoot(ElementName = "Schedule")]
  [GlobalizedClass("CALSANEX.Support.Resources.Schedule.SerializableOneTimeSchedule")]
  [Serializable]
  public class SerializableOneTimeSchedule : SerializableScheduleBase
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="SerializableOneTimeSchedule"/> class.
    /// </summary>
    public SerializableOneTimeSchedule()
    {
    }

    /// <summary>
    /// Creates a new <see cref="SerializableOneTimeSchedule"/> that is a copy of the current instance.
    /// </summary>
    /// <returns>A new <see cref="SerializableOneTimeSchedule"/> that is a copy of the current instance.</returns>
    public SerializableOneTimeSchedule Clone()
    {
      return (SerializableOneTimeSchedule)BinarySerializationSupport.Clone(this);
    }

    #region TypeDisplayName

    /// <summary>
    /// Gets the user displayable type name.
    /// </summary>
    public override string TypeDisplayName
    {
      get { return global::CALSANEX.Support.Resources.Schedule.SerializableOneTimeSchedule.DisplayName; }
    }

    #endregion

    #region EndDate

    /// <summary>
    /// A one-time schedule ends when it starts, so the end date always mirrors StartDate and
    /// assigned values are ignored.
    /// </summary>
    [XmlAttribute]
    [ReadOnly(true)]
    public override DateTime EndDate
    {
      get
      {
        return StartDate;
      }
      set
      { }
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

        // Only an enabled schedule with a start date set is judged; a start date in the past still
        // counts as valid.
        if (StartDate == DateTime.MinValue)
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

        // Active is checked before started, so a run that is under way is reported as active
        // rather than as passed.
        if (IsActive)
        {
          return CALSANEX.Support.Resources.Schedule.SerializableOneTimeSchedule.ActiveSummary;
        }

        if (HasStarted)
        {
          return CALSANEX.Support.Resources.Schedule.SerializableOneTimeSchedule.StartTimePassedSummary;
        }


        string endTime = StartDate.ToShortTimeString();
        return String.Format(global::CALSANEX.Support.Resources.Schedule.SerializableOneTimeSchedule.SerializableOneTimeScheduleSummary, StartDate.ToLongDateString(), endTime);
      }
      set { }
    }

    #endregion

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
      if (!Enabled)
      {
        return DateTime.MinValue;
      }

      if (GetHasExpired(value))
      {
        return DateTime.MinValue;
      }

      // Returns the start date even when it is in the past, as long as the base class does not
      // consider it expired.
      return StartDate;
    }

    #endregion
  }
}
