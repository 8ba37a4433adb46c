/*
 * Extends the installer base with an IsSilent check that reads the UILevel parameter from the
 * install context; a missing or non-numeric value raises AdvancedInstallerException, which wraps
 * the original error.
 */
using System;
using System.Configuration.Install;
using AdvancedInstallerResource = CALSANEX.XIA.Support.Resources.AdvancedInstaller;

namespace CALSANEX.XIA.Support
{
    public class AdvancedInstaller : Installer
    {
        public Boolean IsSilent
        {
            get
            {
                try
                {
                    if (String.IsNullOrEmpty(Context.Parameters["UILevel"]))
                    {
                        throw new ArgumentException(AdvancedInstallerResource.UILevelNotSpecifiedException);
                    }

                    // Any level of 3 or lower counts as silent, so UILevel=3 gives true and
                    // UILevel=5 gives false; Int32.Parse throws on text such as "abc", and the
                    // catch below wraps that error.
                    return Int32.Parse(Context.Parameters["UILevel"]) <= 3 ? true : false;
                }
                catch (Exception exception)
                {
                    throw new AdvancedInstallerException(String.Format(AdvancedInstallerResource.GetIsSilentException, exception.Message), exception);
                }
            }
        }
    }
}
