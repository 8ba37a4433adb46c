using System.ComponentModel;
using System.Xml.Serialization;

namespace CALSANEX.XIA.Support
{
   /// <summary>
   /// Accepted values for the ProcessTokenSidType element of an XML task definition.
   /// </summary>
   [TypeConverter( typeof( GlobalizedEnumConverter ) )]
   [GlobalizedEnum( "CALSANEX.XIA.Support.Resources.WindowsTaskScheduler.WindowsTaskSchedulerPrincipals" )]
   public enum WindowsTaskSchedulerProcessTokenSidType
   {
      /// <summary>
      /// Default value. Value is ignored.
      /// </summary>
      [XmlEnum( "" )]
      Default = 0,

      /// <summary>
      /// Do not assign any groups to the task's token.
      /// </summary>
      [XmlEnum( "None" )]
      None = 1,

      /// <summary>
      /// Assign the task to run under a high-level token that has all the task-required groups. If the task has no group identifiers (SIDs), 
      /// the SidTokenType setting has no effect.
      /// </summary>
      [XmlEnum( "Unrestricted" )]
      Unrestricted = 2
   }
}
