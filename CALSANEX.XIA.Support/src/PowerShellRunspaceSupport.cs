/*
 * Answers questions about an open runspace (engine version, whether a command or module exists, a
 * module's version) and imports modules or creates objects there, all through
 * PowerShellCommandSupport. Each method wraps any failure, including its own argument checks, in
 * PowerShellRunspaceSupportException with the name involved. Module lookups try
 * Get-InstalledModule when that command exists, then fall back to Get-Module -ListAvailable. These
 * lookups ignore the error stream, so a missing module shows up as empty output.
 */
using System;
using System.Management.Automation;
using System.Management.Automation.Runspaces;


using CALSANEX.Support;
using CALSANEX.XIA.Support.Resources.PowerShell;

namespace CALSANEX.XIA.Support
{
    public static class PowerShellRunspaceSupport
    {
        #region Public Methods

        /// <summary>
        /// Uses ExecuteScript, so unlike the connection class's version this one gets the timeout.
        /// The first output's BaseObject must be a Version, or the cast fails and the error is
        /// wrapped.
        /// </summary>
        public static SerializableVersion GetHostVersion(Runspace runspace)
        {
            try
            {
                var result = PowerShellCommandSupport.ExecuteScript(runspace, "$PSVersionTable.PSVersion");
                return new SerializableVersion((Version)result[0].BaseObject);
            }
            catch (Exception e)
            {
                throw new PowerShellRunspaceSupportException(string.Format(global::CALSANEX.XIA.Support.Resources.PowerShell.PowerShellRunspaceSupport.GetHostVersionException, e.Message), e);
            }
        }
        /// <summary>
        /// The first match wins. A module found by Get-InstalledModule returns that version;
        /// otherwise the first Get-Module -ListAvailable entry is used, in whatever order the
        /// command lists them. The Version property is read as a string and parsed by
        /// SerializableVersion.
        /// </summary>
        public static SerializableVersion GetInstalledModuleVersion(Runspace runspace, string name)
        {
            try
            {
                if (string.IsNullOrEmpty(name))
                    throw new ArgumentException(global::CALSANEX.XIA.Support.Resources.PowerShell.PowerShellRunspaceSupport.ModuleNameNotSpecifiedException);

                // Checking for Get-InstalledModule costs one extra command on every call.
                if (IsCommandAvailable(runspace, "Get-InstalledModule"))
                {
                    var results = PowerShellCommandSupport.ExecuteCommand(runspace, "Get-InstalledModule", "Name", name, true);
                    if (results.Count > 0)
                        return new SerializableVersion(Convert.ToString(results[0].Properties["Version"].Value));
                }

                // ListAvailable with a null value is added as a switch, so this runs Get-Module
                // -Name name -ListAvailable.
                var results2 = PowerShellCommandSupport.ExecuteCommand(runspace, "Get-Module", "Name", name, "ListAvailable", null, true);

                // No result from either lookup means the module is absent. That becomes an
                // ArgumentException, which the catch below wraps.
                if (results2 == null || results2.Count == 0)
                    throw new ArgumentException(global::CALSANEX.XIA.Support.Resources.PowerShell.PowerShellRunspaceSupport.ModuleNotInstalledException);

                return new SerializableVersion(Convert.ToString(results2[0].Properties["Version"].Value));
            }
            catch (Exception e)
            {
                throw new PowerShellRunspaceSupportException(string.Format(global::CALSANEX.XIA.Support.Resources.PowerShell.PowerShellRunspaceSupport.GetInstalledModuleVersionException, name, e.Message), e);
            }
        }
        /// <summary>
        /// Get-Command for an unknown name writes an error, which is ignored here, and returns
        /// nothing, so the answer is false. Timeouts and invocation failures still throw.
        /// </summary>
        public static bool IsCommandAvailable(Runspace runspace, string name)
        {
            try
            {
                if (string.IsNullOrEmpty(name))
                    throw new ArgumentException(global::CALSANEX.XIA.Support.Resources.PowerShell.PowerShellRunspaceSupport.NoCommandSpecifiedException);

                return PowerShellCommandSupport.ExecuteCommand(runspace, "Get-Command", "Name", name, true).Count > 0;
            }
            catch (Exception e)
            {
                throw new PowerShellRunspaceSupportException(string.Format(global::CALSANEX.XIA.Support.Resources.PowerShell.PowerShellRunspaceSupport.IsCommandAvailableException, name, e.Message), e);
            }
        }
        /// <summary>
        /// Same lookup order as GetInstalledModuleVersion, but an absent module gives false rather
        /// than an exception.
        /// </summary>
        public static bool IsModuleInstalled(Runspace runspace, string name)
        {
            try
            {
                if (string.IsNullOrEmpty(name))
                    throw new ArgumentException(global::CALSANEX.XIA.Support.Resources.PowerShell.PowerShellRunspaceSupport.ModuleNameNotSpecifiedException);

                if (IsCommandAvailable(runspace, "Get-InstalledModule"))
                {
                    var results = PowerShellCommandSupport.ExecuteCommand(runspace, "Get-InstalledModule", "Name", name, true);
                    if (results.Count > 0)
                        return true;
                }

                var results2 = PowerShellCommandSupport.ExecuteCommand(runspace, "Get-Module", "Name", name, "ListAvailable", null, true);
                return results2.Count > 0;
            }
            catch (Exception e)
            {
                throw new PowerShellRunspaceSupportException(string.Format(global::CALSANEX.XIA.Support.Resources.PowerShell.PowerShellRunspaceSupport.IsModuleInstalledException, name, e.Message), e);
            }
        }
        /// <summary>
        /// Errors are not ignored here, so any error record fails the import. An imported module
        /// stays in the runspace for later calls on the same runspace.
        /// </summary>
        public static void ImportModule(Runspace runspace, string name)
        {
            try
            {
                if (string.IsNullOrEmpty(name))
                    throw new ArgumentException(global::CALSANEX.XIA.Support.Resources.PowerShell.PowerShellRunspaceSupport.ModuleNameNotSpecifiedException);

                PowerShellCommandSupport.ExecuteCommand(runspace, "Import-Module", "Name", name);
            }
            catch (Exception e)
            {
                throw new PowerShellRunspaceSupportException(string.Format(global::CALSANEX.XIA.Support.Resources.PowerShell.PowerShellRunspaceSupport.ImportModuleException, name, e.Message), e);
            }
        }

        /// <summary>
        /// The type name is not checked before the call. If New-Object returns nothing, indexing
        /// the result throws, and that is wrapped like any other failure.
        /// </summary>
        public static PSObject CreateNewObject(Runspace runspace, string typeName)
        {
            try
            {
                return PowerShellCommandSupport.ExecuteCommand(runspace, "New-Object", "TypeName", typeName)[0];
            }
            catch (Exception e)
            {
                throw new PowerShellRunspaceSupportException(string.Format(global::CALSANEX.XIA.Support.Resources.PowerShell.PowerShellRunspaceSupport.CreateNewObjectException, typeName, e.Message), e);
            }
        }

        #endregion

    }
}
