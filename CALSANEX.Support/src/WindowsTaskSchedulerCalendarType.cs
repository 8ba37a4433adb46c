namespace CALSANEX.Support
{
	using System.ComponentModel;
	using System.Xml.Serialization;
	using CALSANEX.Support.Resources.WindowsTaskScheduler.Triggers;

	/// <summary>
	/// Represents the type of calendar timeframe of the trigger.
	/// </summary>
	[TypeConverter( typeof( GlobalizedEnumConverter ) )]
	[GlobalizedEnum( "CALSANEX.Support.Resources.WindowsTaskScheduler.Triggers.WindowsTaskSchedulerCalendarTrigger" )]
	public enum WindowsTaskSchedulerCalendarType
	{
		/// <summary>
		/// Unknown type.
		/// </summary>
		Unknown = 0,

		/// <summary>
		/// Daily.
		/// </summary>
		Daily = 1,

		/// <summary>
		/// Weekly.
		/// </summary>
		Weekly = 2,

		/// <summary>
		/// Monthly.
		/// </summary>
		Monthly = 3,

		/// <summary>
		/// Monthly day of the week.
		/// </summary>
		MonthlyDayOfWeek = 4
	}
}
