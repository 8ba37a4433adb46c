namespace CALSANEX.Support
{
	using System.ComponentModel;
	using System.Xml.Serialization;
	using CALSANEX.Support.Resources.WindowsTaskScheduler;

	/// <summary>
	/// Represents the multiple instances policy options.
	/// </summary>
	[TypeConverter( typeof( GlobalizedEnumConverter ) )]
	[GlobalizedEnum( "CALSANEX.Support.Resources.WindowsTaskScheduler.WindowsTaskSchedulerTaskSettings" )]
	public enum WindowsTaskSchedulerMultipleInstancesPolicy
	{
		/// <summary>
		/// The multiple instances policy is not set, so falls back to the default policy which is to do not start a new instance if the task is already running.
		/// </summary>
		[XmlEnum( "" )]
		Unknown = 0,

		/// <summary>
		/// Do not start a new instance if the task is already running.
		/// </summary>
		[XmlEnum( "IgnoreNew" )]
		IgnoreNew,

		/// <summary>
		/// Run a new instance of the task.
		/// </summary>
		[XmlEnum( "Parallel" )]
		Parallel,

		/// <summary>
		/// When the current instance finishes, start a new instance of the task.
		/// </summary>
		[XmlEnum( "Queue" )]
		Queue,

		/// <summary>
		/// Stop the instance that is currently running and start a new instance of the task.
		/// </summary>
		[XmlEnum( "StopExisting" )]
		StopExisting
	}
}
