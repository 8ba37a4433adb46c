using System;
using System.ComponentModel;
using System.Xml.Serialization;
using ScheduleResources = CALSANEX.Support.Resources.Schedule.SerializableScheduleBase;

namespace CALSANEX.Support
{
	/// <summary>
	/// A collection of schedules defining when something will occur.
	/// </summary>
	[Serializable]
	[XmlRoot("Schedule")]
	[XmlInclude(typeof(SerializableOneTimeSchedule))]
	[XmlInclude(typeof(SerializableMonthlySchedule))]
	[XmlInclude(typeof(SerializableWeeklySchedule))]
	[GlobalizedClass("CALSANEX.Support.Resources.Schedule.SerializableScheduleBase")]
	public abstract class SerializableScheduleBase : GlobalSerializableBase
	{
		#region Private Members
		private Guid _Identifier																		= Guid.Empty;
		private bool _Enabled																		= true;
		/// <summary>
		/// StartDate defaults to the moment of construction, so a new schedule is already started
		/// unless a later date is assigned.
		/// </summary>
		private DateTime _StartDate																	= DateTime.Now;
		/// <summary>
		/// MaxValue means no end date; the EndDate getter returns it as is so the schedule never
		/// expires.
		/// </summary>
		private DateTime _EndDate																	= DateTime.MaxValue;
		#endregion

		#region Constructor(s)
		/// <remarks/>
		public SerializableScheduleBase()
		{
		}
		#endregion

		#region Public Methods
		/// <remarks/>
		public override string ToString()
		{
			return TypeDisplayName;
		}

		/// <summary>
		/// Returns a collection containing the next execution dates, this is based on the provided <paramref name="count"/>.
		/// </summary>
		/// <param name="count">The number of execution dates to pull.</param>
		public SerializableDateTimeCollection GetNextExecutionDates(int count)
		{
			return GetNextExecutionDates(count, DateTime.Now);
		}

		/// <summary>
		/// Returns a collection containing the next execution dates, this is based on the provided <paramref name="count"/>.
		/// </summary>
		/// <param name="count">The number of execution dates to pull.</param>
		/// <param name="value">The start value to check against.</param>
		public SerializableDateTimeCollection GetNextExecutionDates(int count, DateTime value)
		{
			SerializableDateTimeCollection results										= new SerializableDateTimeCollection();

			// Each found date becomes the next search origin, so the dates come back in ascending
			// order.
			DateTime start																= value;

			for (int i = 0; i < count; i++)
			{
				DateTime next															= GetNextExecutionDate(start);

				// MinValue is the sentinel for no further execution, which ends the collection
				// early with fewer than count entries.
				if (next != DateTime.MinValue)
				{
					results.Add(next);
					start																= next;
				}
				else
					return results;

				// Step one minute past the last result so the search does not return the same
				// minute again; without it every entry would be identical.
				start																	= start.AddMinutes(1d);
			}

			return results;
		}

		/// <summary>
		/// Returns the next execution date string.
		/// </summary>
		public string GetNextExecutionDateString()
		{
			// The date is computed before the state checks, but disabled and expired states take
			// precedence over it in the returned text.
			DateTime d																	= GetNextExecutionDate();

			if (!Enabled)
				return ScheduleResources.Disabled;

			if (HasExpired)
				return ScheduleResources.Expired;

			if (d == DateTime.MinValue)
				return ScheduleResources.NotScheduled;

			return string.Format("{0} {1}", d.ToLongDateString(), d.ToShortTimeString());
		}

		/// <summary>
		/// Returns a cloned version of the schedule.
		/// </summary>
		public SerializableScheduleBase Clone()
		{
			return (SerializableScheduleBase)BinarySerializationSupport.Clone(this);
		}

		/// <summary>
		/// Returns the next execution date.
		/// </summary>
		public abstract DateTime GetNextExecutionDate();

		/// <summary>
		/// Returns the next execution date from the specified <paramref name="value"/>.
		/// </summary>
		public abstract DateTime GetNextExecutionDate(DateTime value);
		#endregion

		#region Public Properties
		/// <summary>
		/// The schedule identifier.
		/// </summary>
		[XmlAttribute]
		public Guid Identifier
		{
			get
			{
				// An empty identifier is replaced with a new one on first read, so every schedule
				// reports a non-empty identifier and keeps it from then on.
				if (_Identifier == Guid.Empty)
					_Identifier													= Guid.NewGuid();

				return _Identifier;
			}
			set
			{
				_Identifier														= value;
			}
		}

		/// <summary>
		/// Whether the current schedule is enabled.
		/// </summary>
		[XmlAttribute]
		public bool Enabled
		{
			get
			{
				return _Enabled;
			}
			set
			{
				_Enabled														= value;
			}
		}

		/// <remarks/>
		[XmlIgnore]
		[Browsable(false)]
		public bool HasExpired
		{
			get
			{
				return GetHasExpired(DateTime.Now);
			}
		}

		/// <remarks/>
		protected bool GetHasExpired(DateTime value)
		{
			// Seconds are dropped before comparing, so a schedule stays unexpired for the whole
			// minute its end date falls in.
			return GetDateTimeWithoutSeconds(value) > EndDate;
		}

		/// <remarks/>
		[XmlIgnore]
		[Browsable(false)]
		public bool HasStarted
		{
			get
			{
				return GetHasStarted(DateTime.Now);
			}
		}

		/// <remarks/>
		protected bool GetHasStarted(DateTime value)
		{
			// Seconds are dropped so a start at 10:15:40 counts as started from 10:15:00.
			return GetDateTimeWithoutSeconds(value) >= StartDate;
		}

		/// <remarks/>
		[XmlIgnore]
		[Browsable(false)]
		public bool IsActive
		{
			get
			{
				// Active only when the next execution falls in the current minute; the next date
				// has its seconds zeroed to match.
				DateTime d																= GetNextExecutionDate();
				
				//	If the schedule is currently in the same minute, return true. 
				if (new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, 0) == d)
					return true;

				return false;
			}
		}

		/// <summary>
		/// The date time that the schedule instance should start being honoured.
		/// </summary>
		[XmlAttribute]
		public DateTime StartDate
		{
			get
			{
				// MinValue and MaxValue are returned untouched, since they act as sentinels.
				if (_StartDate == DateTime.MinValue || _StartDate == DateTime.MaxValue)	//	No need to process.
					return _StartDate;

				return GetDateTimeWithoutSeconds(_StartDate);
			}
			set
			{
				_StartDate																= value;
			}
		}

		/// <summary>
		/// The date time that the schedule instance should end being honoured.
		/// </summary>
		[XmlAttribute]
		public virtual DateTime EndDate
		{
			get
			{
				if (_EndDate == DateTime.MinValue || _EndDate == DateTime.MaxValue)	//	No need to process.
					return _EndDate;

				return GetDateTimeWithoutSeconds(_EndDate);
			}
			set
			{
				_EndDate																= value;
			}
		}
		#endregion

		#region Private Methods
		/// <remarks/>
		protected static DateTime GetDateTimeWithoutSeconds(DateTime value)
		{
			// Truncates to the minute, e.g. 10:15:42.3 becomes 10:15:00, so comparisons work on
			// whole minutes.
			return new DateTime(value.Year, value.Month, value.Day, value.Hour, value.Minute, 0);
		}
		#endregion

		#region Abstract Properties
		/// <remarks/>
		[XmlIgnore]
		[Browsable(false)]
		public abstract string TypeDisplayName { get; }

		/// <summary>
		/// A description (Summary) of the current scheduled instance.
		/// </summary>
		[XmlAttribute]
		[ReadOnly(true)]
		public abstract string Summary { get; set; }

		/// <summary>
		/// Whether the current schedule is actually valid and can determine an execution date.
		/// </summary>
		public abstract bool IsValid { get; }
		#endregion
	}
}
