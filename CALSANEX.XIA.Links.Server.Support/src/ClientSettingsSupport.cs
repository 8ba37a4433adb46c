/*
 * Picks the client settings for the current caller: the first entry, in configuration order, that
 * is enabled and whose Permissions.HasPermission is true. When no entry matches, it logs the fact
 * and returns null, so every caller has to handle a null result.
 */
using CALSANEX.XIA.Links.Server.Model;

namespace CALSANEX.XIA.Links.Server.Support
{
  /// <summary>
  /// XIA Links Client Settings Support
  /// </summary>
  public class ClientSettingsSupport
  {
    public static ClientSettings GetCurrentClientSettings()
    {
      foreach (ClientSettings item in SystemConfiguration.Current.Clients.Items)
      {
        if (item.General.Enabled && item.Permissions.HasPermission)
        {
          return item;
        }
      }

      // we are done
      CALSANEX.Support.DiagnosticsSupport.Log(Resources.ClientSettingsSupport.ClientSettingsNotFoundException);
      return null;
    }
  }
}
