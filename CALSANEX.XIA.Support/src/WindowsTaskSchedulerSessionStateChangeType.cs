using System.ComponentModel;
using System.Xml.Serialization;

namespace CALSANEX.XIA.Support
{
   /// <summary>
   /// Lists the type of change of a user's session that will cause the task to run.
   /// </summary>
   [TypeConverter( typeof( GlobalizedEnumConverter ) )]
   [ GlobalizedEnum( "CALSANEX.XIA.Support.Resources.WindowsTaskScheduler.Triggers.WindowsTaskSchedulerSessionStateChangeTrigger" )]
   public enum WindowsTaskSchedulerSessionStateChangeType
   {
      /// <summary>
      /// Not a valid value for the property.
      /// </summary>
      [XmlEnum( "" )]
      Unknown = 0,

      /// <summary>
      /// When you connect the computer locally (using Remote Desktop or fast user switching).
      /// </summary>
      [XmlEnum( "ConsoleConnect" )]
      ConsoleConnect = 1,

      /// <summary>
      /// When you disconnect from the local console.
      /// </summary>
      [XmlEnum( "ConsoleDisconnect" )]
      ConsoleDisconnect = 2,

      /// <summary>
      /// When you connect to the computer using Remote Desktop.
      /// </summary>
      [XmlEnum( "RemoteConnect" )]
      RemoteConnect = 3,

      /// <summary>
      /// When you disconnect from remote access to the computer.
      /// </summary>
      [XmlEnum( "RemoteDisconnect" )]
      RemoteDisconnect = 4,

      /// <summary>
      /// When the session is locked over remote desktop.
      /// </summary>
      [XmlEnum( "SessionLock" )]
      SessionLock = 5,

      /// <summary>
      /// When the session is unlocked over remote desktop.
      /// </summary>
      [XmlEnum( "SessionUnlock" )]
      SessionUnlock = 6
   }
}
