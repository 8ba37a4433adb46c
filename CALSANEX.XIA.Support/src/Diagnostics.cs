using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Web.Hosting;
using CALSANEX.Support;

namespace CALSANEX.XIA.Support
{
  /// <summary>
  /// Static helpers shared by the whole process: the event source, trace directory and trace file
  /// name are process-wide state, so a change made by one caller affects every later caller.
  /// </summary>
  public class Diagnostics
  {
    #region Event Log Support

    static string _EventLogSource = string.Empty;

    /// <summary>
    /// Gets or sets the application name that is used for the Event Log
    /// Source value.  Get will return the AssemblyProductAttribute value if
    /// EventLogSource has not been previously set.
    /// </summary>
    public static string EventLogSource
    {
      get
      {
        // The product name is looked up only while the cached value is empty, so assigning an
        // empty string makes the next read fall back to the entry assembly's
        // AssemblyProductAttribute. That read needs an entry assembly that carries the attribute;
        // otherwise the lookup fails.
        if (string.IsNullOrEmpty(_EventLogSource))
        {
          object[] Attributes = Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
          AssemblyProductAttribute ProductAttribute = (AssemblyProductAttribute)Attributes[0];
          _EventLogSource = ProductAttribute.Product;
        }

        return _EventLogSource;
      }
      set
      {
        _EventLogSource = value;
      }
    }

    /// <summary>
    /// Writes an event to the event log and trace file using the specified
    /// action text and event identifier and information type for a logged on
    /// interactive session.
    /// </summary>
    /// <param name="Action"></param>
    /// <param name="EventID"></param>
    public static void WriteEvent(string Action, WellKnownEventLogIdentifiers EventID)
    {
      WriteEvent(Action, EventID, EventLogEntryType.Information);
    }

    /// <summary>
    /// Writes an event to the event log and trace file using the specified action
    /// text, event identifier and information type for a logged on interactive
    /// session.
    /// </summary>
    /// <param name="Action"></param>
    /// <param name="EventID"></param>
    /// <param name="EntryType"></param>
    public static void WriteEvent(string Action, WellKnownEventLogIdentifiers EventID, EventLogEntryType EntryType)
    {
      try
      {
        // Write event to event log.
        EventLog.WriteEntry(EventLogSource, Action, EntryType, (int)EventID);

        // If the event log write did not fail, go ahead and write the same
        // message to trace.
        Diagnostics.Log(Action);
      }
      catch (Exception Ex)
      {
        // A failed event log write, for example because the source is not registered or the
        // process lacks rights, is recorded only in trace. The original message goes nowhere else,
        // and the caller never sees the failure.
        Log(string.Format(Support.Resources.Diagnostics.EventLogWriteFailed, Ex.Message));
      }
    }

    /// <summary>
    /// Writes an error event to the event log and trace file using the specified
    /// action text, event identifier, exception object.
    /// </summary>
    /// <param name="Action"></param>
    /// <param name="EventID"></param>
    /// <param name="ex"></param>
    public static void WriteEvent(string Action, WellKnownEventLogIdentifiers EventID, Exception ex)
    {
      try
      {
        // The exception object is passed after its message, so the resource format can include the
        // full exception text with its stack trace.
        string Message = string.Format(Support.Resources.Diagnostics.FullError, Action, ex.Message, ex);

        // Write event to event log.
        EventLog.WriteEntry(EventLogSource, Message, EventLogEntryType.Error, (int)EventID);

        // If the event log write did not fail, go ahead and write the same
        // message to trace.
        Diagnostics.Log(Message);
      }
      catch (Exception Ex)
      {
        Log(string.Format(Support.Resources.Diagnostics.EventLogWriteFailed, Ex.Message));
      }
    }
    #endregion

    #region Trace Support

    /// <summary>
    /// Writes a timestamped trace message to the trace listeners in the Listeners
    /// collection and writes the message to the console.
    /// </summary>
    /// <param name="ex"></param>
    public static void Log(Exception ex)
    {
      if (ex == null)
      {
        return;
      }

      Log(ex.ToString());
    }

    /// <summary>
    /// Writes a timestamped trace message to the trace listeners in the Listeners
    /// collection and writes the message to the console.
    /// </summary>
    /// <param name="Message"></param>
    public static void Log(string Message)
    {
      Log(Message, true);
    }

    public static void Log(string Message, bool TimeStamp)
    {
      // The line uses the short date, then HH:mm:ss, then the milliseconds without zero padding,
      // so 9:05:03.007 appears as "09:05:03.7". DateTime.Now is read three times, so the parts can
      // straddle a second boundary.
      string Now = string.Format("{0:HH:mm:ss}", DateTime.Now);
      string OutputLine = string.Format("{0} {1}.{2}: {3}", DateTime.Now.ToShortDateString(), Now, DateTime.Now.Millisecond, Message);

      if (TimeStamp)
      {
        Trace.WriteLine(OutputLine);
      }
      else
      {
        Trace.WriteLine(Message);
      }

      // The console always gets the bare message, even when trace gets the timestamped line.
      Console.WriteLine(Message);
    }

    public static bool TraceEnabled
    {
      get
      {
        // Tracing counts as enabled only when a file-backed listener has already opened its
        // stream. A listener that exists but has not yet written reports as disabled.
        return !string.IsNullOrEmpty(TraceLogPath);
      }
    }

    static string _TraceDirectory = string.Empty;

    /// <summary>
    /// Gets or sets the trace directory name.  When TraceDirectory is retrieved
    /// and has not been set, a default path of Logs\Trace is returned beneath the
    /// web application's app_data folder when hosted in IIS, or beneath the entry
    /// assembly's directory otherwise.  You may pre-set the TraceDirectory to any
    /// location if you would like to log trace data to a specific location.
    /// </summary>
    public static string TraceDirectory
    {
      get
      {
        if (string.IsNullOrEmpty(_TraceDirectory))
        {
          string ApplicationDirectory = string.Empty;

          if (HostingEnvironment.IsHosted)
          {
            // Under IIS the default sits beneath the site's app_data folder. Otherwise it sits
            // beside the entry assembly, which must exist for the fallback to work.
            ApplicationDirectory = HostingEnvironment.MapPath("~/app_data");
          }
          else
          {
            ApplicationDirectory = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
          }

          // The default is cached on first read, so setting TraceDirectory after the first read or
          // after EnableTrace has no effect on a file that is already open.
          _TraceDirectory = string.Format("{0}\\Logs\\Trace", ApplicationDirectory);
        }

        return _TraceDirectory;
      }
      set
      {
        _TraceDirectory = value;
      }
    }

    static string _TraceLogName = "trace.log";

    /// <summary>
    /// Gets or sets the file name for the trace log.  Defaults to trace.log.
    /// </summary>
    public static string TraceLogName
    {
      get
      {
        return _TraceLogName;
      }
      set
      {
        _TraceLogName = value;
      }
    }

    /// <summary>
    /// The full path to the current trace log.  If tracing has been disabled, this
    /// property will return an empty string.
    /// </summary>
    public static string TraceLogPath
    {
      get
      {
        // Only the first TextWriterTraceListener decides the result. Its writer is cast to
        // StreamWriter and its base stream to FileStream, so a text listener writing to the
        // console or to another stream type throws here.
        foreach (TraceListener Listener in Trace.Listeners)
        {
          if (Listener is TextWriterTraceListener)
          {
            // If the trace listener has not been used, it's Writer property will be
            // null and will throw an exception.
            if (((TextWriterTraceListener)Listener).Writer == null) return string.Empty;

            StreamWriter Writer = (StreamWriter)((TextWriterTraceListener)Listener).Writer;
            FileStream Stream = (FileStream)Writer.BaseStream;
            if (!string.IsNullOrEmpty(Stream.Name))
            {
              return Stream.Name;
            }
          }
        }
        return string.Empty;
      }
    }

    /// <summary>
    /// Toggles trace on and off based on whether a trace log is currently being
    /// written.
    /// </summary>
    public static void ToggleTrace()
    {
      if (TraceEnabled)
      {
        DisableTrace();
      }
      else
      {
        EnableTrace();
      }
    }

    /// <summary>
    /// Enables tracing by replacing any existing trace listeners with a single
    /// file listener in the TraceDirectory.  This directory will be created when
    /// trace logging is enabled.  Use the TraceLogName property to specify the file
    /// name used for the trace log.
    /// </summary>
    public static void EnableTrace()
    {
      // Clearing first removes the default listener and any configured listeners, which leaves
      // this file as the only trace target.
      foreach (TraceListener Listener in Trace.Listeners) Listener.Close();
      Trace.Listeners.Clear();
      Directory.CreateDirectory(TraceDirectory);
      Trace.Listeners.Add(new TextWriterTraceListener(string.Format(@"{0}\{1}", TraceDirectory, TraceLogName)));
      // AutoFlush keeps the file current on every write, so TraceLogPath and the file contents
      // stay correct even if the process ends abruptly.
      Trace.AutoFlush = true;
      // Writing straight away opens the listener's writer. That is what makes TraceEnabled report
      // true right after this call.
      Log(Support.Resources.Diagnostics.TraceEnabled);
    }

    /// <summary>
    /// Disables trace logging.
    /// </summary>
    public static void DisableTrace()
    {
      // The disable message is written before the listeners are cleared so that it still reaches
      // the trace file.
      Log(Support.Resources.Diagnostics.TraceDisabled);
      foreach (TraceListener Listener in Trace.Listeners) Listener.Close();
      Trace.Listeners.Clear();
    }
    #endregion
  }
}
