/*
 * Writes messages to the Windows Application event log under one source name and copies each
 * successful entry to DiagnosticsSupport.Log. Unless it is set explicitly, the source name is read
 * lazily from the entry assembly's product attribute. CreateEventLogSource registers that source
 * if it does not exist yet. Failures inside the write and create calls are caught and logged
 * instead of propagating.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using CALSANEX.Support.Resources;

namespace CALSANEX.Support
{
    public class EventLogSupport
    {
        #region Static Members
        public static string EventLogSource
        {
            // An empty or null value makes every read retry the resolution until it succeeds. The
            // lookup indexes [0], so an entry assembly without an AssemblyProductAttribute throws
            // here.
            get
            {
                if (string.IsNullOrEmpty(_EventLogSource))
                    _EventLogSource = ((AssemblyProductAttribute)Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false)[0]).Product;

                return _EventLogSource;
            }
            set { _EventLogSource = value; }
        }

        public static void CreateEventLogSource()
        {
            try
            {
                if (!EventLog.SourceExists(EventLogSource))
                {
                    DiagnosticsSupport.Log(string.Format(Resources.EventLogSupport.CreateEventLogSource, EventLogSource));
                    EventLog.CreateEventSource(EventLogSource, "Application");
                }
            }
            catch (Exception e)
            { DiagnosticsSupport.Log(string.Format(Resources.EventLogSupport.CreateEventLogSourceException, EventLogSource, e.Message)); }
        }

        public static void WriteEvent(string message, WellKnownEventLogIdentifiers eventID)
        {
            WriteEvent(message, eventID, EventLogEntryType.Information);
        }

        public static void WriteEvent(string message, WellKnownEventLogIdentifiers eventID, EventLogEntryType entryType)
        {
            try
            {
                // The event ID enum is cast to its integer value. The copy to
                // DiagnosticsSupport.Log runs only if the event log write succeeded.
                EventLog.WriteEntry(EventLogSource, message, entryType, (int)eventID);
                DiagnosticsSupport.Log(message);
            }
            catch (Exception e)
            { DiagnosticsSupport.Log(string.Format(Resources.EventLogSupport.WriteEventException, e.Message)); }
        }

        public static void WriteEvent(string message, WellKnownEventLogIdentifiers eventID, Exception exception)
        {
            try
            {
                // The entry combines the caller's message, the exception's message and the
                // exception's full ToString text, and is always written as an Error entry.
                string debugMessage = string.Format(Resources.EventLogSupport.ExceptionMessage, message, exception.Message, exception);
                EventLog.WriteEntry(EventLogSource, debugMessage, EventLogEntryType.Error, (int)eventID);
                DiagnosticsSupport.Log(debugMessage);
            }
            catch (Exception e)
            { DiagnosticsSupport.Log(string.Format(Resources.EventLogSupport.WriteEventException, e.Message)); }
        }

        private static string _EventLogSource = string.Empty;
        #endregion
    }
}
