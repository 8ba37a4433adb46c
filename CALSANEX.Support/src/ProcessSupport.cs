namespace CALSANEX.Support
{
  using System;
  using System.IO;
  using System.Management;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Provides functionality for starting programs.
  /// </summary>
  public class ProcessSupport
  {
    #region Fields

    #region CreationFlags

    /// <summary>
    /// Only a zero value is passed in this file, so the new process gets the default creation
    /// behaviour.
    /// </summary>
    [Flags]
    private enum CreationFlags
    {
      CREATE_SUSPENDED = 0x00000004,
      CREATE_NEW_CONSOLE = 0x00000010,
      CREATE_NEW_PROCESS_GROUP = 0x00000200,
      CREATE_UNICODE_ENVIRONMENT = 0x00000400,
      CREATE_SEPARATE_WOW_VDM = 0x00000800,
      CREATE_DEFAULT_ERROR_MODE = 0x04000000,
    }

    #endregion

    #region LogonFlags

    [Flags]
    private enum LogonFlags
    {
      NONE = 0,
      LOGON_WITH_PROFILE = 0x00000001,
      LOGON_NETCREDENTIALS_ONLY = 0x00000002
    }
    #endregion

    #region STARTUPINFO

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    private struct STARTUPINFO
    {
      public int cb;
      [MarshalAs(UnmanagedType.LPWStr)]
      public string Reserved;
      [MarshalAs(UnmanagedType.LPWStr)]
      public string Desktop;
      [MarshalAs(UnmanagedType.LPWStr)]
      public string Title;
      public uint dwX;
      public uint dwY;
      public uint dwXSize;
      public uint dwYSize;
      public uint dwXCountChars;
      public uint dwYCountChars;
      public uint dwFillAttribute;
      public uint dwFlags;
      public ushort wShowWindow;
      public short reserved2;
      public Int32 reserved3;
      public IntPtr hStdInput;
      public IntPtr hStdOutput;
      public IntPtr hStdError;
    }

    #endregion

    #region PROCESS_INFORMATION

    private struct PROCESS_INFORMATION
    {
      public IntPtr hProcess;
      public IntPtr hThread;
      public uint dwProcessId;
      public uint dwThreadId;
    }

    #endregion

    [DllImport("advapi32.dll", SetLastError = true, ExactSpelling = true, CharSet = CharSet.Unicode)]
    private static extern bool CreateProcessWithLogonW(
        [MarshalAs(UnmanagedType.LPWStr)]
        String username,
        [MarshalAs(UnmanagedType.LPWStr)]
        String domain,
        [MarshalAs(UnmanagedType.LPWStr)]
        String password,
        LogonFlags logonFlags,
        [MarshalAs(UnmanagedType.LPWStr)]
        String applicationName,
        [MarshalAs(UnmanagedType.LPWStr)]
        String commandLine,
        CreationFlags creationFlags,
        IntPtr environment,
        [MarshalAs(UnmanagedType.LPWStr)]
        String currentDirectory,
        ref STARTUPINFO startupInfo,
        out PROCESS_INFORMATION processInfo);

    [DllImport("kernel32.dll")]
    private static extern bool CloseHandle(IntPtr handle);

    /// <summary>
    /// Return codes from WMI Win32_Process.Create; their names also serve as resource keys for the
    /// error message.
    /// </summary>
    public enum CreateReturnCode : int
    {
      Success = 0,
      AccessDenied = 2,
      InsufficientPrivilege = 3,
      UnknownFailure = 8,
      PathNotFound = 9,
      InvalidParameter = 21
    }

    #endregion

    #region Methods

    #region Start()

    /// <summary>
    /// Starts the program using the specified path and login credentials.
    /// </summary>
    /// <param name="applicationPath">The path to the executable.</param>
    /// <param name="commandLine">The command line argument to execute the program with.</param>
    /// <param name="username">The user name.</param>
    /// <param name="domain">The domain or computer name of the users.</param>
    /// <param name="password">The password of the user.</param>
    /// <returns>The process ID of the newly created process.</returns>
    public static uint Start(string applicationPath, string commandLine, string username, string domain, string password)
    {
      return Start(applicationPath, commandLine, username, domain, password, LogonFlags.LOGON_WITH_PROFILE);
    }

    /// <summary>
    /// Net-credentials-only logon: the process runs locally as the caller and the given credentials
    /// apply only to network access.
    /// </summary>
    public static uint StartNetonly(string applicationPath, string commandLine, string username, string domain, string password)
    {
      return Start(applicationPath, commandLine, username, domain, password, LogonFlags.LOGON_NETCREDENTIALS_ONLY);
    }

    private static uint Start(string applicationPath, string commandLine, string username, string domain, string password,
      LogonFlags logonFlags)
    {
      try
      {
        STARTUPINFO startupInfo = new STARTUPINFO();
        // The API checks cb against the structure size, so it must be set before the call.
        startupInfo.cb = Marshal.SizeOf(typeof(ProcessSupport.STARTUPINFO));
        PROCESS_INFORMATION processInfo = new PROCESS_INFORMATION();

        if (CreateProcessWithLogonW(username, domain, password, logonFlags, applicationPath,
            commandLine, 0, IntPtr.Zero, null, ref startupInfo, out processInfo))
        {
          // Both handles are closed straight away because only the process ID is returned; the
          // caller cannot wait on or query the process through them.
          CloseHandle(processInfo.hProcess);
          CloseHandle(processInfo.hThread);
          return processInfo.dwProcessId;
        }
        else
        {
          int errorCode = Marshal.GetLastWin32Error();

          // 1058 means the service is disabled; this is reported with a specific message telling
          // the user to start the secondary logon service.
          if (errorCode == 0x00000422) //1058
          {
            throw new InvalidOperationException(CALSANEX.Support.Resources.ProcessSupport.SecondaryLogonServiceStartException);
          }
          else
          {
            throw new System.ComponentModel.Win32Exception(errorCode);
          }
        }
      }
      catch (Exception ex)
      {
        throw new ProcessSupportException(String.Format(CALSANEX.Support.Resources.ProcessSupport.ErrorStartingApplication, applicationPath, ex.Message), ex);
      }
    }

    #endregion

    #region StartRemote()

    public static uint StartRemote(string machineName, string commandLine)
    {
      return StartRemote(machineName, commandLine, false);
    }

    public static uint StartRemote(string machineName, string commandLine, bool waitForExit)
    {
      // For a rooted command line, the executable's folder becomes the working directory. Waiting
      // uses a 10000 ms timeout and checks the exit status only when waiting.
      return StartRemote(machineName, commandLine, Path.IsPathRooted(commandLine) ? Path.GetDirectoryName(commandLine) : String.Empty,
        waitForExit, 10000, waitForExit);
    }

    public static uint StartRemote(string machineName, string commandLine, string workingDirectory, bool waitForExit, int timeout, bool checkExitStatus)
    {
      try
      {
        ManagementScope remoteScope = new ManagementScope(String.Format(@"\\{0}\root\cimv2", machineName));
        ManagementClass process = new ManagementClass(remoteScope, new ManagementPath("Win32_Process"), null);
        ManagementBaseObject parameters = process.GetMethodParameters("Create");
        parameters["CommandLine"] = commandLine;
        // An empty string is turned into null so WMI uses its default directory instead of
        // rejecting an empty path.
        parameters["CurrentDirectory"] = String.IsNullOrEmpty(workingDirectory) ? null : workingDirectory;
        ManagementBaseObject managementProcess = process.InvokeMethod("Create", parameters, null);

        // ReturnValue arrives boxed as uint, so it is unboxed first and then cast to the enum.
        CreateReturnCode createReturnCode = (CreateReturnCode)(uint)managementProcess.Properties["ReturnValue"].Value;
        if (createReturnCode != CreateReturnCode.Success)
        {
          throw new InvalidOperationException(StringSupport.ResolveString(CALSANEX.Support.Resources.ProcessSupport.ResourceManager, createReturnCode));
        }

        uint processID = (uint)managementProcess.Properties["ProcessId"].Value;

        if (waitForExit)
        {
          // The watch starts only after the process is created, so a process that exits very
          // quickly may finish before the watcher subscribes.
          WqlEventQuery wqlEventQuery = new WqlEventQuery(String.Format("SELECT * From WIN32_ProcessStopTrace WHERE ProcessID={0}", processID));
          EventWatcherOptions options = new EventWatcherOptions();
          // The timeout is in milliseconds; when it elapses, WaitForNextEvent throws and the catch
          // below wraps that exception.
          options.Timeout = new TimeSpan(0, 0, 0, 0, timeout);

          ManagementEventWatcher watcher = new ManagementEventWatcher(remoteScope, wqlEventQuery, options);
          ManagementBaseObject eventMgmtObj = watcher.WaitForNextEvent();

          if (checkExitStatus)
          {
            // A nonzero exit status is thrown here and then wrapped a second time by the outer
            // catch.
            uint exitCode = (uint)eventMgmtObj.Properties["ExitStatus"].Value;
            if (exitCode != 0)
            {
              throw new ProcessSupportException(String.Format(CALSANEX.Support.Resources.ProcessSupport.ExitStatusException, exitCode));
            }
          }
        }

        return processID;
      }
      catch (Exception ex)
      {
        throw new ProcessSupportException(String.Format(CALSANEX.Support.Resources.ProcessSupport.StartRemoteException, commandLine, machineName, ex.Message), ex);
      }
    }

    #endregion

    #endregion
  }
}
