namespace CALSANEX.Support
{
  using System;
  using System.Xml;
  using System.Xml.XPath;
  using System.Xml.Serialization;
  using System.ComponentModel;

  /// <summary>
  /// Provides functionality for serializable schedules.
  /// </summary>
  [XmlRoot(ElementName = "Schedules")]
  [GlobalizedClass("CALSANEX.Support.Resources.Schedule.SerializableSchedules")]
  public class SerializableSchedules : GlobalSerializableBase
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="SerializableSchedules"/> class.
    /// </summary>
    public SerializableSchedules()
    {
    }

    /// <summary>
    /// Deserializes from XML; the element names come from the XmlRoot and XmlElement attributes on
    /// these types.
    /// </summary>
    public static SerializableSchedules FromXml(string xml)
    {
      return (SerializableSchedules)XmlSerializationSupport.FromXml(xml, typeof(SerializableSchedules));
    }

    /// <summary>
    /// Converts the value of this instance to its equivalent string representation.
    /// </summary>
    public override string ToString()
    {
      return String.Format(global::CALSANEX.Support.Resources.Schedule.SerializableSchedules.SerializableSchedulesSummary, Items.Count);
    }

    #region GetNextExecutionDate()

    /// <summary>
    /// Returns the next <see cref="DateTime"/> on which a schedule should run. If this schedule should not execute, the method will return
    /// <see cref="DateTime.MinValue"/>.
    ///	</summary>
    public DateTime GetNextExecutionDate()
    {
      return GetNextExecutionDate(System.DateTime.Now);
    }

    /// <summary>
    /// Returns the next <see cref="DateTime"/> on which a schedule should run. If this schedule should not execute, the method will return
    /// <see cref="DateTime.MinValue"/>.
    ///	</summary>
    public DateTime GetNextExecutionDate(DateTime value)
    {
      // MinValue is the marker for "nothing found yet", and it is also returned when no schedule
      // will run.
      DateTime currentBestDate = DateTime.MinValue;

      foreach (SerializableScheduleBase schedule in Items)
      {
        DateTime nextScheduleDateTime = schedule.GetNextExecutionDate(value);

        // Schedules that return MinValue (disabled, expired or past their end) are skipped, so
        // they never win the earliest-date comparison.
        if (nextScheduleDateTime == DateTime.MinValue)
        {
          continue;
        }
        else
        {
          if (currentBestDate == DateTime.MinValue || nextScheduleDateTime < currentBestDate)
          {
            currentBestDate = nextScheduleDateTime;
          }
        }
      }

      return currentBestDate;
    }

    #endregion

    #region Items

    /// <summary>
    /// The schedules held by this instance.
    /// </summary>
    [XmlElement("Schedule")]
    public SerializableScheduleCollection Items
    {
      get
      {
        return _Items;
      }
      set
      {
        _Items = value;
      }
    }

    #region Fields

    private SerializableScheduleCollection _Items = new SerializableScheduleCollection();

    #endregion

    #endregion
  }

  /// <summary>
  /// Uses the same root name as SerializableSchedules.
  /// </summary>
  [XmlRoot(ElementName = "Schedules")]
  [Editor(typeof(DynamicCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
  [Serializable]
  public class SerializableScheduleCollection : System.Collections.ObjectModel.Collection<SerializableScheduleBase>
  {
    public SerializableScheduleCollection() : base(new System.Collections.Generic.List<SerializableScheduleBase>())
    {
    }

    /// <summary>
    /// Depends on the backing store being the List passed in the constructor, and on the items
    /// being comparable; otherwise the sort throws.
    /// </summary>
    public void Sort()
    {
      ((System.Collections.Generic.List<SerializableScheduleBase>)Items).Sort();
    }
  }
}
