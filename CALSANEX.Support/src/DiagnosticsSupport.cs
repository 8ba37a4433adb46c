using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Web;

using DateTime = System.DateTime;
using Math = System.Math;

namespace CALSANEX.Support
{
	public class DiagnosticsSupport
	{
		#region Logging
		public static void Log(Exception ex)
		{
			// Nothing to log
			if(ex == null) return;

			// Log exception as string
			Log(Convert.ToString(ex));
		}
		public static void Log(string message)
		{
			// Default to using timestamp in standard trace log
			Log(message, true);
		}
		/// <summary>
		/// The trace line gets a "dd MMM yyyy HH:mm:ss.mmm" prefix when asked. The console always
		/// gets the bare message.
		/// </summary>
		public static void Log(string message, bool includeTimeStamp)
		{
			// Sanitize output
			message = StringSupport.CleanString(message);
			string t = string.Format("{0:HH:mm:ss}", DateTime.Now);
			string d = string.Format("{0:dd MMM yyyy}", DateTime.Now);
			// D3 pads the milliseconds, so 42 prints as 042.
			string m = DateTime.Now.Millisecond.ToString("D3");

			// Log the result(identify the CALSANEX log source)
			string output = string.Format("{0} {1}.{2}: {3}", d, t, m, message);

			// The fixed category string is prefixed to every trace line to mark this library's
			// entries.
			Trace.WriteLine(includeTimeStamp ? output : message, "8aaa0a9a-8094-4cc6-af98-e3216a39d3bb");
			Console.WriteLine(message);
		}

		#endregion

		#region Trace Switch

		static string _TraceDirectory = string.Empty;
		/// <summary>
		/// Worked out from the attached listeners, so a file listener added elsewhere also counts
		/// as enabled.
		/// </summary>
		public static bool IsTraceEnabled
		{
			get
			{
				return !string.IsNullOrEmpty(DiagnosticsSupport.TraceLogPath);
			}
		}
		/// <summary>
		/// Computed once and cached. Assigning an empty value makes the next read compute it again.
		/// </summary>
		public static string TraceDirectory
		{
			get
			{
				// Detect if TraceDirectory value has not been loaded
				if(string.IsNullOrEmpty(DiagnosticsSupport._TraceDirectory))
				{
					// On .NET 5+ the logs are stored beside the entry assembly
					if(Environment.Version.Major >= 5)
					{
						// Running on .NET 5+
						string osBaseDirectory = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
						DiagnosticsSupport._TraceDirectory = Path.Combine(osBaseDirectory, "Logs", "Trace");
						return DiagnosticsSupport._TraceDirectory;
					}
					else
					{
						// If the current ExecuteEnvironment is HostingEnvironment, the user whose credentials are used to impersonate
						// does not have write access to files on disks, so modifying app_data directory may be denied if running
						// under ASP.NET, or worst case an exception like this will occur:
						//	 System.UnauthorizedAccessException was unhandled by user code
						//	 Message=my_trace.log
						//	 StackTrace:
						//		at System.Diagnostics.TextWriterTraceListener.set_Writer(TextWriter w)...
						//
						// We use XCOPY deployment so we need to check for usage of HostingEnvironment			
						string osBaseDirectory = HostingEnvironmentSupport.IsHosted ? HostingEnvironmentSupport.MapPath("~/app_data") : Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
						DiagnosticsSupport._TraceDirectory = Path.Combine(osBaseDirectory, "Logs", "Trace");
					}
				}
				return DiagnosticsSupport._TraceDirectory;
			}
			set
			{
				DiagnosticsSupport._TraceDirectory = value;
			}
		}
		static string _TraceLogName = "trace.log";
		public static string TraceLogName
		{
			get
			{
				return DiagnosticsSupport._TraceLogName;
			}
			set
			{
				DiagnosticsSupport._TraceLogName = value;
			}
		}
		/// <summary>
		/// Only the first TextWriterTraceListener is examined, and a null Writer there returns
		/// empty. Its writer must be a StreamWriter over a FileStream, as EnableTrace creates, or
		/// the casts throw.
		/// </summary>
		public static string TraceLogPath
		{
			get
			{
				foreach(TraceListener listener in Trace.Listeners)
				{
					if(listener is TextWriterTraceListener)
					{
						if(((TextWriterTraceListener)listener).Writer == null) return string.Empty;
						FileStream fs = (FileStream)((StreamWriter)((TextWriterTraceListener)listener).Writer).BaseStream;
						if(!string.IsNullOrEmpty(fs.Name))return fs.Name;
					}
				}
				return string.Empty;
			}
		}
		public static void ToggleTrace()
		{
			if(IsTraceEnabled)
			{
				// Disable Trace
				DiagnosticsSupport.DisableTrace(true);
			}
			else
			{
				// Enable Trace
				DiagnosticsSupport.EnableTrace();
			}
		}
		public static void EnableTrace()
		{
			// Disable Trace
			DisableTrace(false);

			// Add new listener
			Trace.Listeners.Clear();

			// Ensure directory exists..
			Directory.CreateDirectory(DiagnosticsSupport.TraceDirectory);

			// Clearing the listeners first also drops the default listener, so trace output goes
			// only to this file. Append keeps earlier entries, and FileShare.Read lets the log be
			// read while tracing runs.
			AdvancedTextWriterTraceListener listener = new AdvancedTextWriterTraceListener(new StreamWriter(new FileStream(Path.Combine(DiagnosticsSupport.TraceDirectory, DiagnosticsSupport.TraceLogName), FileMode.Append, FileAccess.Write, FileShare.Read), Encoding.UTF8));
			Trace.Listeners.Add(listener);
			// Each line reaches the file at once instead of waiting in the writer's buffer.
			Trace.AutoFlush = true;
			// Logged after the listener is attached so that the message lands in the new file.
			DiagnosticsSupport.Log(Resources.DiagnosticsSupport.TraceEnabled);
		}
		public static void DisableTrace()
		{
			DisableTrace(false);
		}
		private static void DisableTrace(bool log)
		{
			// Logged before the writers close so that the message still reaches the file.
			if(log)DiagnosticsSupport.Log(Resources.DiagnosticsSupport.TraceDisabled);
			foreach(TraceListener listener in Trace.Listeners)
			{
				if(listener is TextWriterTraceListener)
				{
					// Close stream for this listener
					if(((TextWriterTraceListener)listener).Writer != null)
					{
						StreamWriter writer = (StreamWriter)((TextWriterTraceListener)listener).Writer;
						if(writer != null)writer.Dispose();
					}
				}
			}
			Trace.Listeners.Clear();
		}
		
		#endregion
	}
}
