/*
 * Counts shortcut launches. IncrementShortcutUsageCount checks, in order: a fixed authorization
 * identifier, that usage tracking is enabled in the server configuration, that the shortcut exists
 * and is enabled, and that the current caller has effective permission for it. It then logs the
 * caller and increments the count in ShortcutsUsageData.Current. A failure at any step is logged
 * and rethrown as ShortcutUsageDataSupportException.
 */
using System;
using System.Security.Principal;
using CALSANEX.Support;
using CALSANEX.XIA.Links.Server.Model;

namespace CALSANEX.XIA.Links.Server.Support
{
  /// <summary>
  /// XIA Links Shortcut Usage Data Support
  /// </summary>
  public class ShortcutUsageDataSupport
  {
    public static void IncrementShortcutUsageCount(Guid authorizationIdentifier, Guid shortcutIdentifier)
    {
      try
      {
        // validate authorization
        if (authorizationIdentifier != WellKnownIdentifiers.IncrementShortcutUsageCountAuthorization)
        {
          // The authorization identifier must match
          // WellKnownIdentifiers.IncrementShortcutUsageCountAuthorization exactly, and it is
          // checked before any configuration is read.
          throw new ArgumentException(Resources.ShortcutUsageDataSupport.AuthorizationIdentifierException);
        }

        // validate
        SystemConfiguration systemConfiguration = SystemConfiguration.Current;
        if (!systemConfiguration.Server.ShortcutUsageData.Enabled)
        {
          throw new InvalidOperationException(Resources.ShortcutUsageDataSupport.ShortcutUsageDataDisabledException);
        }
        BaseShortcut baseShortcut = systemConfiguration.Shortcuts.Items.FindByIdentifier(shortcutIdentifier);
        if (baseShortcut == null)
        {
          throw new ArgumentException(Resources.ShortcutUsageDataSupport.ShortcutNotFoundException);
        }
        if (!baseShortcut.General.Enabled)
        {
          throw new ArgumentException(Resources.ShortcutUsageDataSupport.ShortcutDisabledException);
        }
        if (!systemConfiguration.GetEffectivePermissions(baseShortcut).HasPermission)
        {
          // A caller without effective permission gets AccessDeniedException, which is then
          // wrapped like every other failure.
          throw new AccessDeniedException(Resources.ShortcutUsageDataSupport.ShortcutAccessDeniedException);
        }

        // log
        DiagnosticsSupport.Log(string.Format(Resources.ShortcutUsageDataSupport.IncrementShortcutUsageCount, baseShortcut.General.DisplayName, baseShortcut.Identifier, SecuritySupport.CurrentPrincipal.Identity.Name));

        // incerement it
        ShortcutsUsageData.Current.Items.IncrementUsageCount(shortcutIdentifier);
      }
      catch (Exception ex)
      {
        // The same formatted message is both logged and used for the wrapping exception, so the
        // failure is recorded even if the caller discards the exception.
        DiagnosticsSupport.Log(string.Format(Resources.ShortcutUsageDataSupport.IncrementShortcutUsageCountException, shortcutIdentifier, SecuritySupport.CurrentPrincipal.Identity.Name, authorizationIdentifier, ex.Message));
        throw new ShortcutUsageDataSupportException(string.Format(Resources.ShortcutUsageDataSupport.IncrementShortcutUsageCountException, shortcutIdentifier, SecuritySupport.CurrentPrincipal.Identity.Name, authorizationIdentifier, ex.Message), ex);
      }
    }
  }
}
