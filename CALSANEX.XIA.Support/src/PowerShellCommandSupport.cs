/*
 * Runs one PowerShell command or script on a runspace the caller supplies and returns its output
 * objects. The ExecuteCommand overloads each forward to a wider one, filling in empty names, null
 * values and false, until the three-pair form builds a parameter collection for the core method.
 * The core method and ExecuteScript both invoke asynchronously and wait up to the runspace's
 * operation timeout, or 180000 ms when it has no connection info. Unless told otherwise, they then
 * raise the first error-stream exception and copy the output into a new collection. One static
 * flag, shared by all callers, turns on logging of each command.
 */
using System;
using System.Collections.ObjectModel;
using System.Management.Automation;
using System.Management.Automation.Runspaces;

using CALSANEX.XIA.Support.Resources.PowerShell;

namespace CALSANEX.XIA.Support
{
    public static class PowerShellCommandSupport
    {
        #region Private Fields

        /// <summary>
        /// Process-wide, so setting it changes logging for every caller of ExecuteCommand.
        /// </summary>
        private static bool _LogPowerShellCommandExecution;

        #endregion

        #region Public Properties

        public static bool LogPowerShellCommandExecution
        {
            get => _LogPowerShellCommandExecution;
            set => _LogPowerShellCommandExecution = value;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// An empty parameter name means no parameter is added further down.
        /// </summary>
        public static Collection<PSObject> ExecuteCommand(Runspace runspace, string command)
        {
            return ExecuteCommand(runspace, command, string.Empty);
        }
        public static Collection<PSObject> ExecuteCommand(Runspace runspace, string command, string parameterName)
        {
            return ExecuteCommand(runspace, command, parameterName, null);
        }
        public static Collection<PSObject> ExecuteCommand(Runspace runspace, string command, string parameterName, object parameterValue)
        {
            return ExecuteCommand(runspace, command, parameterName, parameterValue, false);
        }
        public static Collection<PSObject> ExecuteCommand(Runspace runspace, string command, string parameterName, object parameterValue, bool ignoreErrors)
        {
            return ExecuteCommand(runspace, command, parameterName, parameterValue, string.Empty, null, ignoreErrors);
        }
        public static Collection<PSObject> ExecuteCommand(Runspace runspace, string command, string parameterName, object parameterValue, string parameter2Name, object parameter2Value)
        {
            return ExecuteCommand(runspace, command, parameterName, parameterValue, parameter2Name, parameter2Value, false);
        }
        public static Collection<PSObject> ExecuteCommand(Runspace runspace, string command, string parameterName, object parameterValue, string parameter2Name, object parameter2Value, bool ignoreErrors)
        {
            return ExecuteCommand(runspace, command, parameterName, parameterValue, parameter2Name, parameter2Value, string.Empty, null, ignoreErrors);
        }
        public static Collection<PSObject> ExecuteCommand(Runspace runspace, string command, string parameterName, object parameterValue, string parameter2Name, object parameter2Value, string parameter3Name, object parameter3Value)
        {
            return ExecuteCommand(runspace, command, parameterName, parameterValue, parameter2Name, parameter2Value, parameter3Name, parameter3Value, false);
        }
        /// <summary>
        /// Only pairs with a non-empty name become parameters, so a value given with an empty name
        /// is dropped. For example ("Get-Module", "Name", x, "ListAvailable", null) yields Name=x
        /// plus the switch ListAvailable.
        /// </summary>
        public static Collection<PSObject> ExecuteCommand(Runspace runspace, string command, string parameterName, object parameterValue, string parameter2Name, object parameter2Value, string parameter3Name, object parameter3Value, bool ignoreErrors)
        {
            var parameters = new PowerShellCommandParameterCollection();

            if (!string.IsNullOrEmpty(parameterName))
                parameters.Add(parameterName, parameterValue);
            if (!string.IsNullOrEmpty(parameter2Name))
                parameters.Add(parameter2Name, parameter2Value);
            if (!string.IsNullOrEmpty(parameter3Name))
                parameters.Add(parameter3Name, parameter3Value);

            return ExecuteCommand(runspace, command, parameters, ignoreErrors);
        }
        public static Collection<PSObject> ExecuteCommand(Runspace runspace, string command, PowerShellCommandParameterCollection parameters)
        {
            return ExecuteCommand(runspace, command, parameters, false);
        }
        /// <summary>
        /// ignoreExceptions only suppresses error-stream records and timeouts. Any exception still
        /// thrown, including the empty-command check and a timeout when not ignored, leaves wrapped
        /// in PowerShellCommandException.
        /// </summary>
        public static Collection<PSObject> ExecuteCommand(Runspace runspace, string command, PowerShellCommandParameterCollection parameters, bool ignoreExceptions)
        {
            try
            {
                // The check sits inside the try, so callers see it wrapped as
                // PowerShellCommandException rather than a bare ArgumentException.
                if (string.IsNullOrEmpty(command))
                    throw new ArgumentException(global::CALSANEX.XIA.Support.Resources.PowerShell.PowerShellCommandSupport.CommandNotSpecifiedException);

                if (LogPowerShellCommandExecution)
                    DiagnosticsSupport.Log(parameters.Count == 0 ? string.Format(global::CALSANEX.XIA.Support.Resources.PowerShell.PowerShellCommandSupport.ExecutingCommandNoParameters, command) : string.Format(global::CALSANEX.XIA.Support.Resources.PowerShell.PowerShellCommandSupport.ExecutingCommand, command, parameters));

                using (var shell = PowerShell.Create())
                {
                    // AddParameter attaches to the last added command, so the command must be
                    // added before the loop below.
                    shell.AddCommand(command);
                    shell.Runspace = runspace;

                    foreach (var parameter in parameters)
                    {
                        // Entries without a name are skipped. A null value adds the name alone, so
                        // PowerShell treats it as a switch.
                        if (!string.IsNullOrEmpty(parameter.Name))
                        {
                            if (parameter.Value == null)
                                shell.AddParameter(parameter.Name);
                            else
                                shell.AddParameter(parameter.Name, parameter.Value);
                        }
                    }

                    // Invoking asynchronously and waiting on the handle lets the call give up
                    // after a time limit instead of blocking until the command ends.
                    var asyncResult = shell.BeginInvoke();
                    // A local runspace has no ConnectionInfo and gets 180000 ms. A WSMan runspace
                    // uses the OperationTimeout set from the connection settings, which also
                    // defaults to 180000.
                    var waitIntervalMilliseconds = runspace.ConnectionInfo == null ? 180000 : runspace.ConnectionInfo.OperationTimeout;

                    if (asyncResult.AsyncWaitHandle.WaitOne(waitIntervalMilliseconds))
                    {
                        var output = shell.EndInvoke(asyncResult);

                        // Only the first error's exception is raised and later errors are not
                        // reported. With ignoreExceptions set, non-terminating errors are ignored
                        // and whatever output exists is returned.
                        if (!ignoreExceptions && shell.Streams.Error.Count > 0)
                            throw shell.Streams.Error[0].Exception;

                        // EndInvoke's output is copied into a plain Collection so the return type
                        // matches the signature.
                        var result = new Collection<PSObject>();
                        foreach (var item in output)
                            result.Add(item);

                        return result;
                    }
                    else
                    {
                        // When the wait runs out and exceptions are ignored, the caller gets an
                        // empty collection, which looks the same as a command with no output.
                        if (ignoreExceptions)
                            return new Collection<PSObject>();
                        else
                            throw new TimeoutException(string.Format(global::CALSANEX.XIA.Support.Resources.PowerShell.PowerShellCommandSupport.CommandExecutionTimeoutException, StringSupport.GetDisplayValue(waitIntervalMilliseconds)));
                    }
                }

            }
            catch (Exception e)
            {
                // The resource message carries the command name and the inner message, and the
                // original exception is kept as InnerException.
                throw new PowerShellCommandException(string.Format(global::CALSANEX.XIA.Support.Resources.PowerShell.PowerShellCommandSupport.ExecuteCommandException, command, e.Message), e);
            }
        }

        public static Collection<PSObject> ExecuteScript(Runspace runspace, string script)
        {
            return ExecuteScript(runspace, script, false);
        }
        /// <summary>
        /// Runs a script on the same wait and error rules as ExecuteCommand. There is no try/catch
        /// here, so the error-stream exception, TimeoutException or invocation failures reach the
        /// caller as thrown.
        /// </summary>
        public static Collection<PSObject> ExecuteScript(Runspace runspace, string script, bool ignoreExceptions)
        {
            using (var shell = PowerShell.Create())
            {
                shell.Runspace = runspace;
                // AddScript takes script text rather than a command name, so several statements
                // can run in one call.
                shell.AddScript(script);

                var asyncResult = shell.BeginInvoke();
                var waitIntervalMilliseconds = runspace.ConnectionInfo == null ? 180000 : runspace.ConnectionInfo.OperationTimeout;

                if (asyncResult.AsyncWaitHandle.WaitOne(waitIntervalMilliseconds))
                {
                    var output = shell.EndInvoke(asyncResult);

                    if (!ignoreExceptions && shell.Streams.Error.Count > 0)
                        throw shell.Streams.Error[0].Exception;

                    var result = new Collection<PSObject>();
                    foreach (var item in output)
                        result.Add(item);

                    return result;
                }
                else
                {
                    if (ignoreExceptions)
                        return new Collection<PSObject>();
                    else
                        throw new TimeoutException(string.Format(global::CALSANEX.XIA.Support.Resources.PowerShell.PowerShellCommandSupport.ScriptExecutionTimeoutException, StringSupport.GetDisplayValue(waitIntervalMilliseconds)));
                }
            }
        }
        #endregion
    }
}
