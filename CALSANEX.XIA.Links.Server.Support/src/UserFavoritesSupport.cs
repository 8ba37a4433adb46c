/*
 * Keeps each user's favorite shortcuts in an XML file at root/account name/UserFavorites.xml,
 * where the root is under App_Data when hosted in ASP.NET and next to the assembly otherwise. Add
 * and remove load the caller's file or start an empty list, change it, and save it. Once the list
 * is empty, they delete the file and its folder instead. Reads return an empty list rather than
 * failing when favorites are turned off. RemoveOrphanedUserFavorites sweeps every user's file and
 * drops entries whose shortcut no longer exists in the configuration.
 */
using System;
using System.IO;
using System.Reflection;
using CALSANEX.Support;
using CALSANEX.XIA.Links.Server.Model;

namespace CALSANEX.XIA.Links.Server.Support
{
  /// <summary>
  /// XIA Links User Favorites Support
  /// </summary>
  public class UserFavoritesSupport
  {
    /// <summary>
    /// Gets the directory root path.
    /// </summary>
    public static string DirectoryRootPath
    {
      get
      {
        string result;
        // IsHosted chooses between the web application's App_Data folder and a User Favorites
        // folder next to the executing assembly, so the same paths work when this code runs
        // outside ASP.NET.
        if (System.Web.Hosting.HostingEnvironment.IsHosted)
        {
          result = System.Web.Hosting.HostingEnvironment.MapPath("~/App_Data/User Favorites");
        }
        else
        {
          result = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "User Favorites");
        }
        return result;
      }
    }

    /// <summary>
    /// Ensures the user favorites enabled.
    /// </summary>
    public static void EnsureUserFavoritesEnabled()
    {
      // validate that user favorites are enabled
      ClientFavoritesSettings clientFavoritesSettings = ClientSettingsSupport.GetCurrentClientSettings().Favorites;
      // Both flags must be on. If either is off, add and remove throw InvalidOperationException,
      // while GetUserFavorites treats the same condition as an empty list.
      if (clientFavoritesSettings.ShowFavorites && clientFavoritesSettings.EnableUserFavorites)
      {
        return;
      }

      // we are done
      throw new InvalidOperationException(Resources.UserFavoritesSupport.UserFavoritesDisabledException);
    }

    /// <summary>
    /// Adds the user favorite.
    /// </summary>
    /// <param name="shortcutIdentifier">The shortcut identifier.</param>
    public static void AddUserFavorite(Guid shortcutIdentifier)
    {
      // initialize
      string accountName = string.Empty;
      // accountName is declared outside the try block, so the wrapped error message names the
      // account whenever it was read before the failure.
      try
      {
        // validate
        accountName = SecuritySupport.CurrentPrincipal.Identity.Name;
        EnsureUserFavoritesEnabled();

        // initialize
        string directoryPath = Path.Combine(DirectoryRootPath, accountName);
        string filePath = Path.Combine(directoryPath, "UserFavorites.xml");

        // get my user favorites
        UserFavorites userFavorites = (File.Exists(filePath)) ? UserFavorites.LoadXml(filePath) : new UserFavorites(accountName);

        // do we already have it
        if (userFavorites.Items.Exists(shortcutIdentifier))
        {
          // Adding a shortcut that is already a favorite only logs a warning and writes nothing,
          // so repeated adds change nothing.
          DiagnosticsSupport.Log(string.Format(Resources.UserFavoritesSupport.AddUserFavoriteExistsWarning, shortcutIdentifier, accountName));
          return;
        }

        // get shortcut
        Shortcuts shortcuts = ShortcutsSupport.GetAvailableShortcuts();
        // This lookup runs after the duplicate check, so an existing favorite is kept even if its
        // shortcut is no longer in the list that GetAvailableShortcuts returns.
        if (!shortcuts.Items.Exists(shortcutIdentifier))
        {
          throw new ArgumentException(Resources.UserFavoritesSupport.ShortcutNotFoundException);
        }
        BaseShortcut shortcut = shortcuts.Items.FindByIdentifier(shortcutIdentifier);

        // add
        DiagnosticsSupport.Log(string.Format(Resources.UserFavoritesSupport.AddUserFavorite, shortcut.General.DisplayName, shortcutIdentifier, accountName));
        userFavorites.Items.Add(shortcut.Identifier);

        // update
        Directory.CreateDirectory(directoryPath);
        // The folder is created only here, just before a save. Directory.CreateDirectory does
        // nothing if the folder already exists, and reads never create folders.
        userFavorites.SaveAs(filePath);
      }
      catch (Exception ex)
      {
        throw new UserFavoritesSupportException(string.Format(Resources.UserFavoritesSupport.AddUserFavoriteException, shortcutIdentifier, accountName, ex.Message), ex);
      }
    }

    /// <summary>
    /// Gets the user favorites.
    /// </summary>
    /// <returns></returns>
    public static UserFavorites GetUserFavorites()
    {
      // initialize
      string accountName = string.Empty;
      try
      {
        // validate
        accountName = SecuritySupport.CurrentPrincipal.Identity.Name;
        // Unlike add and remove, turned-off favorites yield an empty list rather than an
        // exception, so clients can call this in either state.
        ClientFavoritesSettings clientFavoritesSettings = ClientSettingsSupport.GetCurrentClientSettings().Favorites;
        if (!clientFavoritesSettings.ShowFavorites || !clientFavoritesSettings.EnableUserFavorites)
        {
          return new UserFavorites(accountName);
        }

        // initialize
        string filePath = Path.Combine(DirectoryRootPath, accountName, "UserFavorites.xml");

        // get my user favorites
        if (File.Exists(filePath))
        {
          // A user with no saved file has no favorites yet; the empty list returned below is not
          // written to disk.
          return UserFavorites.LoadXml(filePath);
        }

        // we are done
        return new UserFavorites(accountName);
      }
      catch (Exception ex)
      {
        throw new UserFavoritesSupportException(string.Format(Resources.UserFavoritesSupport.GetUserFavoritesException, accountName, ex.Message), ex);
      }
    }

    /// <summary>
    /// Removes the user favorite.
    /// </summary>
    /// <param name="shortcutIdentifier">The shortcut identifier.</param>
    public static void RemoveUserFavorite(Guid shortcutIdentifier)
    {
      // initialize
      string accountName = string.Empty;
      try
      {
        // validate
        accountName = SecuritySupport.CurrentPrincipal.Identity.Name;
        EnsureUserFavoritesEnabled();

        // initialize
        string directoryPath = Path.Combine(DirectoryRootPath, accountName);
        string filePath = Path.Combine(directoryPath, "UserFavorites.xml");

        // get my user favorites
        UserFavorites userFavorites = (File.Exists(filePath)) ? UserFavorites.LoadXml(filePath) : new UserFavorites(accountName);

        // do we already have it
        if (!userFavorites.Items.Exists(shortcutIdentifier))
        {
          // Removing a shortcut that is not a favorite only logs a warning and changes nothing on
          // disk.
          DiagnosticsSupport.Log(string.Format(Resources.UserFavoritesSupport.RemoveUserFavoriteNotFoundWarning, shortcutIdentifier, accountName));
          return;
        }

        // remove
        DiagnosticsSupport.Log(string.Format(Resources.UserFavoritesSupport.RemoveUserFavorite, shortcutIdentifier, accountName));
        userFavorites.Items.RemoveByShortcutIdentifier(shortcutIdentifier);

        // update
        if (!userFavorites.Items.HasValues)
        {
          File.Delete(filePath);
          Directory.Delete(directoryPath);
        }
        else
        {
          userFavorites.SaveAs(filePath);
        }
      }
      catch (Exception ex)
      {
        throw new UserFavoritesSupportException(string.Format(Resources.UserFavoritesSupport.RemoveUserFavoriteException, shortcutIdentifier, accountName, ex.Message), ex);
      }
    }

    /// <summary>
    /// Removes the orphaned user favorites.
    /// </summary>
    public static void RemoveOrphanedUserFavorites()
    {
      // Administrator-only maintenance. Any failure, including one from a single file, is wrapped
      // again here, so the sweep stops at the first bad file while files already processed keep
      // their changes.
      try
      {
        // validate
        SystemSecurity.ValidateIsSystemAdministrator();

        // are there any
        if (!Directory.Exists(DirectoryRootPath))
        {
          return;
        }

        // get current shortcuts
        Shortcuts shortcuts = SystemConfiguration.Current.Shortcuts;

        // process every user's favourites file, at any depth under the root (an account name
        // with a domain is one folder deeper)
        foreach (string filePath in Directory.GetFiles(DirectoryRootPath, "UserFavorites.xml", SearchOption.AllDirectories))
        {
          try
          {
            // initialize
            SerializableGuidCollection orphanedUserFavorites = new SerializableGuidCollection();
            UserFavorites userFavorites = UserFavorites.LoadXml(filePath);

            // build list of orphaned user favorites
            foreach (UserFavorite userFavorite in userFavorites.Items)
            {
              // A favorite counts as orphaned only if its shortcut is gone from the whole
              // configuration. Favorites the user can no longer see because of permissions are
              // kept.
              if (shortcuts.Items.Exists(userFavorite.ShortcutIdentifier))
              {
                continue;
              }
              DiagnosticsSupport.Log(string.Format(Resources.UserFavoritesSupport.RemoveOrphanedUserFavorite, userFavorite.ShortcutIdentifier, userFavorites.AccountName));
              orphanedUserFavorites.Add(userFavorite.ShortcutIdentifier);
            }

            // remove orphans
            foreach (Guid item in orphanedUserFavorites)
            {
              userFavorites.Items.RemoveByShortcutIdentifier(item);
            }

            // update
            if (!userFavorites.Items.HasValues)
            {
              // An emptied file is deleted together with its containing folder. Directory.GetFiles
              // already returned every path as an array, so removing folders does not disturb the
              // loop.
              File.Delete(filePath);
              Directory.Delete(Path.GetDirectoryName(filePath));
            }
            else
            {
              userFavorites.SaveAs(filePath);
            }
          }
          catch(Exception ex)
          {
            throw new UserFavoritesSupportException(string.Format(Resources.UserFavoritesSupport.RemoveOrphanedUserFavoritesFileException, filePath, ex.Message), ex);
          }
        }
      }
      catch (Exception ex)
      {
        throw new UserFavoritesSupportException(string.Format(Resources.UserFavoritesSupport.RemoveOrphanedUserFavoritesException, ex.Message), ex);
      }
    }
  }
}
