using System;
using System.Collections.ObjectModel;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Threading.Tasks;
using CALSANEX.Support.Resources.PowerShell;

namespace CALSANEX.Support
{
    /// <summary>
    /// Provides methods to support the PowerShell command-line.
    /// </summary>
    public static class PowerShellCommandSupport
    {
        #region Properties

        /// <summary>
        /// Indicates whether or not each PowerShell command that is executed should be logged.
        /// </summary>
        public static bool LogPowerShellCommandExecution
        {
            get
            {
                return (_LogPowerShellCommandExecution);
            }
            set
            {
                // Static and unsynchronized, so the setting is shared by every caller and thread
                // in the process.
                _LogPowerShellCommandExecution = value;
            }
        }

        /// <summary>
        /// Indicates whether or not each PowerShell command that is executed should be logged.
        /// </summary>
        private static bool _LogPowerShellCommandExecution = false;

        #endregion

        #region Methods

        /// <summary>
        /// Executes a PowerShell command.
        /// </summary>
        /// <param name="runspace">PowerShell runspace used for executing the command (see <see cref="Runspace"/>).</param>
        /// <param name="command">PowerShell command to execute.</param>
        /// <returns>Collection of <see cref="PSObject"/>.</returns>
        /// <exception cref="PowerShellCommandException">Thrown if no command is specified or there is an error invoking the command.</exception>
        public static Collection<PSObject> ExecuteCommand(Runspace runspace, string command)
        {
            // An empty parameter name means no parameter is added, so the command runs without
            // parameters.
            return (ExecuteCommand(runspace, command, string.Empty));
        }

        /// <summary>
        /// Executes a PowerShell command.
        /// </summary>
        /// <param name="runspace">PowerShell runspace used for executing the command (see <see cref="Runspace"/>).</param>
        /// <param name="command">PowerShell command to execute.</param>
        /// <param name="parameterName">Name of the parameter to use.</param>
        /// <returns>Collection of <see cref="PSObject"/>.</returns>
        /// <exception cref="PowerShellCommandException">Thrown if no command is specified or there is an error invoking the command.</exception>
        public static Collection<PSObject> ExecuteCommand(Runspace runspace, string command, string parameterName)
        {
            return (ExecuteCommand(runspace, command, parameterName, null));
        }

        /// <summary>
        /// Executes a PowerShell command.
        /// </summary>
        /// <param name="runspace">PowerShell runspace used for executing the command (see <see cref="Runspace"/>).</param>
        /// <param name="command">PowerShell command to execute.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="parameterValue">Value of the parameter, which may be null.</param>
        /// <returns>Collection of <see cref="PSObject"/>.</returns>
        /// <exception cref="PowerShellCommandException">Thrown if no command is specified or there is an error invoking the command.</exception>
        public static Collection<PSObject> ExecuteCommand(Runspace runspace, string command, string parameterName, object parameterValue)
        {
            return (ExecuteCommand(runspace, command, parameterName, parameterValue, false));
        }

        /// <summary>
        /// Executes a PowerShell command.
        /// </summary>
        /// <param name="runspace">PowerShell runspace used for executing the command (see <see cref="Runspace"/>).</param>
        /// <param name="command">PowerShell command to execute.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="parameterValue">Value of the parameter, which may be null.</param>
        /// <param name="ignoreErrors"><b>true</b> to prevent an exception being re-thrown relating to a failed command; otherwise, <b>false</b>.</param>
        /// <returns>Collection of <see cref="PSObject"/>.</returns>
        /// <exception cref="PowerShellCommandException">Thrown if no command is specified or there is an error invoking the command.</exception>
        public static Collection<PSObject> ExecuteCommand(Runspace runspace, string command, string parameterName, object parameterValue, bool ignoreErrors)
        {
            // Unused slots are passed as string.Empty, which the nine-argument overload skips.
            return (ExecuteCommand(runspace, command, parameterName, parameterValue, string.Empty, null, ignoreErrors));
        }

        /// <summary>
        /// Executes a PowerShell command.
        /// </summary>
        /// <param name="runspace">PowerShell runspace used for executing the command (see <see cref="Runspace"/>).</param>
        /// <param name="command">PowerShell command to execute.</param>
        /// <param name="parameterName">Name of the first parameter to use.</param>
        /// <param name="parameterValue">Value of the first parameter, which may be null.</param>
        /// <param name="parameter2Name">Name of the second parameter to use.</param>
        /// <param name="parameter2Value">Value of the second parameter, which may be null.</param>
        /// <returns>Collection of <see cref="PSObject"/>.</returns>
        /// <exception cref="PowerShellCommandException">Thrown if no command is specified or there is an error invoking the command.</exception>
        public static Collection<PSObject> ExecuteCommand(Runspace runspace, string command, string parameterName, object parameterValue, string parameter2Name, object parameter2Value)
        {
            return (ExecuteCommand(runspace, command, parameterName, parameterValue, parameter2Name, parameter2Value, false));
        }

        /// <summary>
        /// Executes a PowerShell command.
        /// </summary>
        /// <param name="runspace">PowerShell runspace used for executing the command (see <see cref="Runspace"/>).</param>
        /// <param name="command">PowerShell command to execute.</param>
        /// <param name="parameterName">Name of the first parameter to use.</param>
        /// <param name="parameterValue">Value of the first parameter, which may be null.</param>
        /// <param name="parameter2Name">Name of the second parameter to use.</param>
        /// <param name="parameter2Value">Value of the second parameter, which may be null.</param>
        /// <param name="ignoreErrors"><b>true</b> to prevent an exception being re-thrown relating to a failed command; otherwise, <b>false</b>.</param>
        /// <returns>Collection of <see cref="PSObject"/>.</returns>
        /// <exception cref="PowerShellCommandException">Thrown if no command is specified or there is an error invoking the command.</exception>
        public static Collection<PSObject> ExecuteCommand(Runspace runspace, string command, string parameterName, object parameterValue, string parameter2Name, object parameter2Value, bool ignoreErrors)
        {
            return (ExecuteCommand(runspace, command, parameterName, parameterValue, parameter2Name, parameter2Value, string.Empty, null, ignoreErrors));
        }

        /// <summary>
        /// Executes a PowerShell command.
        /// </summary>
        /// <param name="runspace">PowerShell runspace used for executing the command (see <see cref="Runspace"/>).</param>
        /// <param name="command">PowerShell command to execute.</param>
        /// <param name="parameterName">Name of the first parameter to use.</param>
        /// <param name="parameterValue">Value of the first parameter, which may be null.</param>
        /// <param name="parameter2Name">Name of the second parameter to use.</param>
        /// <param name="parameter2Value">Value of the second parameter, which may be null.</param>
        /// <param name="parameter3Name">Name of the third parameter to use.</param>
        /// <param name="parameter3Value">Value of the third parameter, which may be null.</param>
        /// <returns>Collection of <see cref="PSObject"/>.</returns>
        /// <exception cref="PowerShellCommandException">Thrown if no command is specified or there is an error invoking the command.</exception>
        public static Collection<PSObject> ExecuteCommand(Runspace runspace, string command, string parameterName, object parameterValue, string parameter2Name, object parameter2Value, string parameter3Name, object parameter3Value)
        {
            return (ExecuteCommand(runspace, command, parameterName, parameterValue, parameter2Name, parameter2Value, parameter3Name, parameter3Value, false));
        }

        /// <summary>
        /// Executes a PowerShell command.
        /// </summary>
        /// <param name="runspace">PowerShell runspace used for executing the command (see <see cref="Runspace"/>).</param>
        /// <param name="command">PowerShell command to execute.</param>
        /// <param name="parameterName">Name of the first parameter to use.</param>
        /// <param name="parameterValue">Value of the first parameter, which may be null.</param>
        /// <param name="parameter2Name">Name of the second parameter to use.</param>
        /// <param name="parameter2Value">Value of the second parameter, which may be null.</param>
        /// <param name="parameter3Name">Name of the third parameter to use.</param>
        /// <param name="parameter3Value">Value of the third parameter, which may be null.</param>
        /// <param name="ignoreErrors"><b>true</b> to prevent an exception being re-thrown relating to a failed command; otherwise, <b>false</b>.</param>
        /// <returns>Collection of <see cref="PSObject"/>.</returns>
        /// <exception cref="PowerShellCommandException">Thrown if no command is specified or there is an error invoking the command.</exception>
        public static Collection<PSObject> ExecuteCommand(Runspace runspace, string command, string parameterName, object parameterValue, string parameter2Name, object parameter2Value, string parameter3Name, object parameter3Value, bool ignoreErrors)
        {
            // Collection of command parameters
            var colCommandParameters = new PowerShellCommandParameterCollection();

            // Add the first parameter
            if (!string.IsNullOrEmpty(parameterName))
            {
                // Slots with a null or empty name are skipped. A named slot with a null value is
                // kept and later added as a switch.
                colCommandParameters.Add(parameterName, parameterValue);
            }

            // Add the second parameter
            if (!string.IsNullOrEmpty(parameter2Name))
            {
                colCommandParameters.Add(parameter2Name, parameter2Value);
            }

            // Add the third parameter
            if (!string.IsNullOrEmpty(parameter3Name))
            {
                colCommandParameters.Add(parameter3Name, parameter3Value);
            }

            // Execute the command
            return (ExecuteCommand(runspace, command, colCommandParameters, ignoreErrors));
        }

        /// <summary>
        /// Executes a PowerShell command.
        /// </summary>
        /// <param name="runspace">PowerShell runspace used for executing the command (see <see cref="Runspace"/>).</param>
        /// <param name="command">PowerShell command to execute.</param>
        /// <param name="parameters">Collection of command parameters.</param>
        /// <returns>Collection of <see cref="PSObject"/>.</returns>
        /// <exception cref="PowerShellCommandException">Thrown if no command is specified or there is an error invoking the command.</exception>
        public static Collection<PSObject> ExecuteCommand(Runspace runspace, string command, PowerShellCommandParameterCollection parameters)
        {
            return (ExecuteCommand(runspace, command, parameters, false));
        }

        /// <summary>
        /// Executes a PowerShell command.
        /// </summary>
        /// <param name="runspace">PowerShell runspace used for executing the command (see <see cref="Runspace"/>).</param>
        /// <param name="command">PowerShell command to execute.</param>
        /// <param name="parameters">Collection of command parameters.</param>
        /// <param name="ignoreExceptions"><b>true</b> to prevent an exception being re-thrown relating to a failed command; otherwise, <b>false</b>.</param>
        /// <returns>Collection of <see cref="PSObject"/>.</returns>
        /// <exception cref="PowerShellCommandException">Thrown if no command is specified, there is an error invoking the command, or the command exceeds the timeout configured for the runspace.</exception>
        public static Collection<PSObject> ExecuteCommand(Runspace runspace, string command, PowerShellCommandParameterCollection parameters, bool ignoreExceptions)
        {
            try
            {
                // Inside the try, so even a missing command reaches callers as a
                // PowerShellCommandException.
                if (string.IsNullOrEmpty(command))
                {
                    throw new ArgumentException(CALSANEX.Support.Resources.PowerShell.PowerShellCommandSupport.CommandNotSpecifiedException);
                }

                // Log the command
                if (LogPowerShellCommandExecution)
                {
                    // Check whether or not there are any parameters
                    if (parameters.Count == 0)
                    {
                        // parameters must not be null. It is enumerated below even when logging is
                        // off, and a null fails inside the try.
                        DiagnosticsSupport.Log(string.Format(CALSANEX.Support.Resources.PowerShell.PowerShellCommandSupport.ExecutingCommandNoParameters, command));
                    }
                    else
                    {
                        DiagnosticsSupport.Log(string.Format(CALSANEX.Support.Resources.PowerShell.PowerShellCommandSupport.ExecutingCommand, command, parameters));
                    }
                }

                // Invoke a PowerShell script
                using (var script = PowerShell.Create())
                {
                    // Add the PowerShell command
                    script.AddCommand(command);

                    // Set the runspace of the PSSession instance
                    script.Runspace = runspace;

                    // Iterate through each command parameter
                    foreach (var parameter in parameters)
                    {
                        // Check for a null reference or empty string
                        if (!string.IsNullOrEmpty(parameter.Name))
                        {
                            // Check for a null reference to the value (it is OK)
                            if (parameter.Value == null)
                            {
                                // A name without a value is added as a switch parameter.
                                script.AddParameter(parameter.Name);
                            }
                            else
                            {
                                script.AddParameter(parameter.Name, parameter.Value);
                            }
                        }
                    }

                    // The runspace will timeout for whatever reason, so we need this approach:
                    var timeout = (runspace.ConnectionInfo == null ? (int)runspace.SessionStateProxy.GetVariable("OperationTimeout") : (int)(runspace.ConnectionInfo.OperationTimeout));

                    // The timeout is in milliseconds. A local runspace has no ConnectionInfo, so
                    // its OperationTimeout session variable is read, and that variable must exist
                    // and hold an int. Invoke runs on a pool task so that waiting can stop after
                    // the timeout; for example, 180000 waits three minutes.
                    var task = Task<Collection<PSObject>>.Run(() => {
                        // If Invoke itself throws, task.Wait raises an AggregateException whatever
                        // ignoreExceptions says. The catch below then wraps it using that
                        // exception's message.
                        return script.Invoke();
                    });

                    // Wait for the task to complete
                    if (task.Wait(TimeSpan.FromMilliseconds(timeout)))
                    {
                        // Check for errors
                        if (!ignoreExceptions && script.Streams.Error.Count > 0)
                        {
                            // Only the first error record's exception is thrown, and the catch
                            // below wraps it. Any record in the error stream counts,
                            // non-terminating ones included, unless ignoreExceptions is set.
                            throw script.Streams.Error[0].Exception;
                        }
                        else
                        {
                            // Wait returned true, so Result is available without blocking.
                            return task.Result;
                        }
                    }
                    else
                    {
                        // Stop processing (throw an exception below)
                        script.Stop();

                        if (ignoreExceptions)
                        {
                            // On a timeout with ignoreExceptions set, the empty result cannot be
                            // told apart from a command that produced no output.
                            return new Collection<PSObject>();
                        }
                        else
                        {
                            // The catch below wraps this, so callers of ExecuteCommand never
                            // receive a bare TimeoutException.
                            throw new TimeoutException(string.Format(CALSANEX.Support.Resources.PowerShell.PowerShellCommandSupport.CommandExecutionTimeoutException, StringSupport.GetDisplayValue((object)timeout)));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Every failure in this method is wrapped with the original exception kept as
                // inner, including the argument check, error records and timeouts.
                throw new PowerShellCommandException(string.Format(CALSANEX.Support.Resources.PowerShell.PowerShellCommandSupport.ExecuteCommandException, command, e.Message), e);
            }
        }

        /// <summary>
        /// Executes a PowerShell command script.
        /// </summary>
        /// <param name="runspace">PowerShell runspace used for executing the command (see <see cref="Runspace"/>).</param>
        /// <param name="script">PowerShell command script to execute.</param>
        /// <returns>Collection of <see cref="PSObject"/>.</returns>
        /// <exception cref="TimeoutException">Thrown if the script exceeds the timeout configured for the runspace.</exception>
        public static Collection<PSObject> ExecuteScript(Runspace runspace, string script)
        {
            // Unlike ExecuteCommand, the script overloads wrap nothing. Error records, timeouts
            // and a failed timeout lookup reach the caller as thrown.
            return (ExecuteScript(runspace, script, false));
        }

        /// <summary>
        /// Executes a PowerShell command script.
        /// </summary>
        /// <param name="runspace">PowerShell runspace used for executing the command (see <see cref="Runspace"/>).</param>
        /// <param name="script">PowerShell command script to execute.</param>
        /// <param name="ignoreExceptions"><b>true</b> to prevent an exception being re-thrown relating to a failed command; otherwise, <b>false</b>.</param>
        /// <returns>Collection of <see cref="PSObject"/>.</returns>
        /// <exception cref="TimeoutException">Thrown if the script exceeds the timeout configured for the runspace.</exception>
        public static Collection<PSObject> ExecuteScript(Runspace runspace, string script, bool ignoreExceptions)
        {
            // The runspace will timeout for whatever reason, so we need this approach:
            var timeout = (runspace.ConnectionInfo == null ? (int)runspace.SessionStateProxy.GetVariable("OperationTimeout") : (int)(runspace.ConnectionInfo.OperationTimeout));

            // Invoke a PowerShell script
            using (var powerShell = PowerShell.Create())
            {
                // Set the runspace of the PSSession instance
                powerShell.Runspace = runspace;

                // Add the PowerShell command
                powerShell.AddScript(script);

                // Same timeout handling as ExecuteCommand: the wait is bounded by the runspace's
                // OperationTimeout in milliseconds. An exception from Invoke surfaces from
                // task.Wait as an AggregateException.
                var task = Task<Collection<PSObject>>.Run(() => {
                    return powerShell.Invoke();
                });

                // Wait for the task to complete
                if (task.Wait(TimeSpan.FromMilliseconds(timeout)))
                {
                    // Check for errors
                    if (!ignoreExceptions && powerShell.Streams.Error.Count > 0)
                    {
                        // The first error record's exception is thrown as is, with no wrapper.
                        throw powerShell.Streams.Error[0].Exception;
                    }
                    else
                    {
                        return task.Result;
                    }
                }
                else
                {
                    // Stop processing (throw an exception below)
                    powerShell.Stop();

                    if (ignoreExceptions)
                    {
                        // On a timeout with ignoreExceptions set, an empty collection is returned,
                        // the same as a script with no output.
                        return new Collection<PSObject>();
                    }
                    else
                    {
                        // Propagates as the documented TimeoutException, whereas ExecuteCommand
                        // wraps the same case.
                        throw new TimeoutException(string.Format(CALSANEX.Support.Resources.PowerShell.PowerShellCommandSupport.ScriptExecutionTimeoutException, StringSupport.GetDisplayValue((object)timeout)));
                    }
                }
            }
        }

        #endregion
    }
}
