/*
 * Writes timestamped log lines to System.Diagnostics.Trace and bare lines to the console, and
 * switches file tracing on and off. Enabling clears all trace listeners and installs one that
 * appends UTF-8 text to TraceLogName inside TraceDirectory. Disabling disposes the listeners'
 * writers and clears them. Whether tracing is on is not stored; it is read back from the listeners
 * by finding a text-writer listener whose stream is a named file.
 */
namespace CALSANEX.XIA.Support
{
    using System;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Web;
    using System.Web.Hosting;

    public class DiagnosticsSupport
    {
        /// <summary>
        /// Empty means not yet resolved: the TraceDirectory getter fills it on first read, and
        /// setting it to empty brings back the default.
        /// </summary>
        private static string _TraceDirectory = string.Empty;
        private static string _TraceLogName = "trace.log";

        public static void Log(Exception ex)
        {
            if (ex == null)
            {
                return;
            }

            Log(Convert.ToString(ex));
        }

        public static void Log(string message)
        {
            Log(message, true);
        }

        public static void Log(string message, bool includeTimeStamp)
        {
            message = StringSupport.CleanString(message);

            string time = string.Format(CultureInfo.CurrentCulture, "{0:HH:mm:ss}", DateTime.Now);
            string date = string.Format(CultureInfo.CurrentCulture, "{0:dd MMM yyyy}", DateTime.Now);

            // Prefixes the message with date, time and three-digit milliseconds, so 7 ms prints as
            // 007.
            string binaryMessage = string.Format(CultureInfo.InvariantCulture, "{0} {1}.{2}: {3}", date, time, DateTime.Now.Millisecond.ToString("D3", CultureInfo.InvariantCulture), message);
            // The trace line carries a fixed category string, while the console always gets the
            // bare message.
            Trace.WriteLine(includeTimeStamp ? binaryMessage : message, "8aaa0a9a-8094-4cc6-af98-e3216a39d3bb");
            Console.WriteLine(message);
        }

        public static bool IsTraceEnabled
        {
            get
            {
                return string.IsNullOrEmpty(TraceLogPath) == false;
            }
        }

        public static string TraceDirectory
        {
            get
            {
                if (string.IsNullOrEmpty(_TraceDirectory))
                {
                    // Hosted web apps log under app_data and other processes beside the entry
                    // assembly, with Logs\Trace appended to either.
                    string assemblyPath = HostingEnvironment.IsHosted ? HostingEnvironment.MapPath("~/app_data") : Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                    _TraceDirectory = string.Format(CultureInfo.InvariantCulture, @"{0}\Logs\Trace", assemblyPath);
                }

                return _TraceDirectory;
            }

            set
            {
                _TraceDirectory = value;
            }
        }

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

        public static string TraceLogPath
        {
            get
            {
                // Expects each text-writer listener to wrap a StreamWriter over a FileStream, as
                // EnableTrace sets up; the first such listener without a writer ends the search
                // with an empty path.
                foreach (var item in Trace.Listeners)
                {
                    if (item is TextWriterTraceListener)
                    {
                        if (((TextWriterTraceListener)item).Writer == null)
                        {
                            return string.Empty;
                        }

                        FileStream file = (FileStream)((StreamWriter)((TextWriterTraceListener)item).Writer).BaseStream;

                        if (string.IsNullOrEmpty(file.Name) == false)
                        {
                            return file.Name;
                        }
                    }
                }

                return string.Empty;
            }
        }

        public static void ToggleTrace()
        {
            if (IsTraceEnabled)
            {
                DisableTrace(true);
            }
            else
            {
                EnableTrace();
            }
        }

        public static void EnableTrace()
        {
            // Disposing existing writers first releases any open log file before it is opened
            // again.
            DisableTrace(false);

            // Also removes listeners of other types, so the file listener is the only one once
            // enabling finishes.
            Trace.Listeners.Clear();
            Directory.CreateDirectory(TraceDirectory);

            // Append keeps earlier entries across restarts, and FileShare.Read lets other
            // processes read the log while it is open.
            var writer = new AdvancedTextWriterTraceListener(new StreamWriter(new FileStream(string.Format(CultureInfo.InvariantCulture, "{0}\\{1}", TraceDirectory, TraceLogName), FileMode.Append, FileAccess.Write, FileShare.Read), Encoding.UTF8));
            Trace.Listeners.Add(writer);
            // Flushes after every write so entries reach the file without waiting for the writer
            // to close.
            Trace.AutoFlush = true;

            // Logged after the listener is added, so the notice lands in the newly opened file.
            Log(CALSANEX.XIA.Support.Resources.DiagnosticsSupport.TraceEnabled);
        }

        public static void DisableTrace()
        {
            DisableTrace(false);
        }

        private static void DisableTrace(bool log)
        {
            if (log)
            {
                // Logged before the writers are disposed, so the notice still reaches the file.
                Log(CALSANEX.XIA.Support.Resources.DiagnosticsSupport.TraceDisabled);
            }

            foreach (var item in Trace.Listeners)
            {
                if (item is TextWriterTraceListener)
                {
                    if (((TextWriterTraceListener)item).Writer != null)
                    {
                        var writer = (StreamWriter)((TextWriterTraceListener)item).Writer;

                        if (writer != null)
                        {
                            writer.Dispose();
                        }
                    }
                }
            }

            // Clearing after disposal keeps the disposed writers from being written to.
            Trace.Listeners.Clear();
        }
    }
}
