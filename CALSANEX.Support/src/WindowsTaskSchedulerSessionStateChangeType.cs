namespace CALSANEX.Support
{
	using System.ComponentModel;
	using System.Xml.Serialization;
	using CALSANEX.Support.Resources.WindowsTaskScheduler.Triggers;

	/// <summary>
	/// Represents a session state change.
	/// </summary>
	[TypeConverter( typeof( GlobalizedEnumConverter ) )]
	[GlobalizedEnum( "CALSANEX.Support.Resources.WindowsTaskScheduler.Triggers.WindowsTaskSchedulerSessionStateChangeTrigger" )]
	public enum WindowsTaskSchedulerSessionStateChangeType
	{
		/// <summary>
		/// Unknown.
		/// </summary>
		[XmlEnum( "" )]
		Unknown = 0,

		/// <summary>
		/// Terminal Server console connection state.
		/// </summary>
		[XmlEnum( "ConsoleConnect" )]
		ConsoleConnect = 1,

		/// <summary>
		/// Terminal Server console disconnection state.
		/// </summary>
		[XmlEnum( "ConsoleDisconnect" )]
		ConsoleDisconnect = 2,

		/// <summary>
		/// Terminal Server remote connection state.
		/// </summary>
		[XmlEnum( "RemoteConnect" )]
		RemoteConnect = 3,

		/// <summary>
		/// Terminal Server remote disconnection state.
		/// </summary>
		[XmlEnum( "RemoteDisconnect" )]
		RemoteDisconnect = 4,

		/// <summary>
		/// Terminal Server session locked state.
		/// </summary>
		[XmlEnum( "SessionLock" )]
		SessionLock = 5,

		/// <summary>
		/// Terminal Server session unlocked state.
		/// </summary>
		[XmlEnum( "SessionUnlock" )]
		SessionUnlock = 6
	}
}
