using System;
using System.Configuration.Install;
using CALSANEX.Support.Resources;
using Microsoft.Win32;

namespace CALSANEX.Support
{
    /// <summary>
    /// A premier class that enables security and other installation checks.
    /// </summary>
    /// <remarks>Deriving a class from AdvancedInstaller allows automated
    /// unattended installations using the /qb switch by ensuring that proper
    /// user control status is met.</remarks>
    public class AdvancedInstaller : Installer
    {
        #region Properties

        /// <summary>
        /// Gets a value indicating whether this installation is silent.
        /// </summary>
        /// <value><c>true</c> if this instance is silent; otherwise, <c>false</c>.</value>
        /// <remarks>Is silent returns true when the UILevel indicates that
        /// no user dialog is shown.</remarks>
        public bool IsSilent
        {
            get
            {
                try
                {
                    // The setup must pass UILevel in the custom action data; without it the check
                    // fails instead of guessing.
                    if (string.IsNullOrEmpty(this.Context.Parameters["UILevel"]))
                    {
                        throw new ArgumentException(Resources.AdvancedInstaller.UILevelNotSpecifiedException);
                    }

                    // Windows Installer UI levels up to 3 mean basic or no UI, which includes the
                    // /qb switch, so those runs count as silent.
                    return int.Parse(this.Context.Parameters["UILevel"]) <= 3;
                }
                catch (Exception exception)
                {
                    // A missing or non-numeric UILevel is turned into an
                    // AdvancedInstallerException carrying the original error.
                    throw new AdvancedInstallerException(
                        string.Format(
                        Resources.AdvancedInstaller.GetIsSilentException,
                        exception.Message),
                        exception);
                }
            }
        }

        #endregion
    }
}
