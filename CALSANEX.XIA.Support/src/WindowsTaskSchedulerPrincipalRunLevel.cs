using System.ComponentModel;
using System.Xml.Serialization;

namespace CALSANEX.XIA.Support
{
   /// <summary>
   /// Defines the run level that the Task Scheduler uses to run the tasks that are associated with the principal.
   /// </summary>
   [ TypeConverter( typeof( GlobalizedEnumConverter ) )]
   [GlobalizedEnum( "CALSANEX.XIA.Support.Resources.WindowsTaskScheduler.WindowsTaskSchedulerPrincipals" )]
   public enum WindowsTaskSchedulerPrincipalRunLevel
   {
      /// <summary>
      /// Default value. Value is ignored.
      /// </summary>
      [XmlEnum( "" )]
      Unknown = 0,

      /// <summary>
      /// Tasks associated with the principal run only with the privileges of a standard user.
      /// </summary>
      [XmlEnum( "LeastPrivilege" )]
      Limited = 1,

      /// <summary>
      /// Tasks associated with the principal run with the highest privileges available for the principal.
      /// </summary>
      [XmlEnum( "HighestAvailable" )]
      Highest = 2
   }
}
