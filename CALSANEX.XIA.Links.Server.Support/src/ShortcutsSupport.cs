/*
 * Serves the configured shortcuts, filtered by the current user's rights, and keeps each
 * shortcut's custom icon as an .ico file named by its identifier under App_Data/Custom Icons. The
 * shortcut definitions live in SystemConfiguration.Current, and the icon files live on disk beside
 * them. GetAvailableShortcutCustomIcons builds on GetAvailableShortcuts, so icons are filtered the
 * same way as shortcuts. UpdateShortcut saves the configuration first and then writes or deletes
 * the icon file to match the shortcut's icon source. Failures in icon lookup, deletion and
 * directory creation are wrapped in ShortcutSupportException.
 */
namespace CALSANEX.XIA.Links.Server.Support
{
    using CALSANEX.Support;
    using CALSANEX.XIA.Links.Server.Model;
    using CALSANEX.XIA.Links.Server.Support.Resources;
    using System;
    using System.IO;
    using System.Web.Hosting;

    public class ShortcutsSupport
    {
        /// <summary>
        /// System administrators receive the configuration's own Shortcuts object unfiltered,
        /// including disabled shortcuts and admin descriptions. Other users receive clones of the
        /// enabled shortcuts they hold permission for.
        /// </summary>
        public static Shortcuts GetAvailableShortcuts()
        {
            var configuration = SystemConfiguration.Current;

            if (SystemSecurity.IsSystemAdministrator)
                return configuration.Shortcuts;

            Shortcuts availableShortcuts = new Shortcuts();

            foreach (BaseShortcut shortcut in configuration.Shortcuts.Items)
            {
                if (shortcut.General.Enabled)
                {
                    // A denied shortcut is logged with the user's name and shortcut details; a
                    // disabled shortcut is skipped without any log entry.
                    if (configuration.GetEffectivePermissions(shortcut).HasPermission == false)
                    {
                        DiagnosticsSupport.Log(
                            string.Format(
                                    Resources.ShortcutsSupport.GetAvailableShortcutsAccessDeniedWarning,
                                    SecuritySupport.CurrentPrincipal.Identity.Name,
                                    shortcut.General.DisplayName,
                                    shortcut.Identifier)
                                );

                        continue;
                    }

                    // The admin description is cleared on a copy, so the shared configuration
                    // keeps it.
                    BaseShortcut availableShortcut = (BaseShortcut)BinarySerializationSupport.Clone(shortcut);
                    availableShortcut.General.AdminDescription = string.Empty;
                    availableShortcuts.Items.Add(availableShortcut);
                }
            }

            return availableShortcuts;
        }

        /// <summary>
        /// Only shortcuts whose icon source is Custom contribute icons. The result can hold fewer
        /// items than there are custom shortcuts, because a missing or unreadable file is logged
        /// and skipped.
        /// </summary>
        public static ShortcutCustomIcons GetAvailableShortcutCustomIcons()
        {
            ShortcutCustomIcons availableShortcutCustomIcons = new ShortcutCustomIcons();
            Shortcuts shortcuts = ShortcutsSupport.GetAvailableShortcuts();

            foreach (BaseShortcut shortcut in shortcuts.Items)
            {
                if (shortcut.Icon.IconSource == ShortcutIconSource.Custom)
                {
                    string shortcutCustomIconPhyscialPath = ShortcutsSupport.GetShortcutCustomIconPhyscialPath(shortcut);

                    try
                    {
                        // The missing-file case is thrown so that the catch below logs it the same
                        // way as a read failure, and the remaining shortcuts are still processed.
                        if (File.Exists(shortcutCustomIconPhyscialPath) == false)
                            throw new FileNotFoundException(string.Format(Resources.ShortcutsSupport.FileNotFoundException, shortcutCustomIconPhyscialPath));

                        ShortcutCustomIcon shortcutCustomIcon = new ShortcutCustomIcon();
                        shortcutCustomIcon.Identifier = shortcut.Identifier;
                        shortcutCustomIcon.IconData = File.ReadAllBytes(shortcutCustomIconPhyscialPath);

                        availableShortcutCustomIcons.Items.Add(shortcutCustomIcon);
                    }
                    catch (Exception e)
                    {
                        DiagnosticsSupport.Log(
                                string.Format(
                                        Resources.ShortcutsSupport.GetAvailableShortcutCustomIconException,
                                        shortcut.General.DisplayName,
                                        shortcut.Identifier,
                                        e.Message)
                                    );
                    }
                }
            }

            return availableShortcutCustomIcons;
        }

        /// <summary>
        /// Looks the identifier up among all configured shortcuts, not the filtered set from
        /// GetAvailableShortcuts. Returns null when the shortcut's icon source is not Custom or its
        /// file is absent.
        /// </summary>
        public static byte[] GetShortcutCustomIcon(Guid identifier)
        {
            try
            {
                SystemConfiguration configuration = SystemConfiguration.Current;
                BaseShortcut shortcut = configuration.Shortcuts.Items.FindByIdentifier(identifier);
                // This exception is caught below and rethrown as a ShortcutSupportException
                // carrying the identifier.
                if(shortcut == null)
                    throw new ArgumentException(Resources.ShortcutsSupport.ShortcutNotFoundException);

                if (shortcut.Icon.IconSource != ShortcutIconSource.Custom)
                    return null;

                string shortcutCustomIconPhyscialPath = ShortcutsSupport.GetShortcutCustomIconPhyscialPath(shortcut);

                if (File.Exists(shortcutCustomIconPhyscialPath) == false)
                {
                    DiagnosticsSupport.Log(string.Format(Resources.ShortcutsSupport.CustomIconNotFoundException, shortcutCustomIconPhyscialPath));
                    return null;
                }

                return File.ReadAllBytes(shortcutCustomIconPhyscialPath);
            }
            catch (Exception e)
            {
                throw new ShortcutSupportException(string.Format(Resources.ShortcutsSupport.GetShortcutCustomIconException, identifier, e.Message), e);
            }
        }

        /// <summary>
        /// Works from the identifier alone, so it can remove an icon whose shortcut is no longer
        /// configured. A missing file is not an error, but a failed administrator check or a failed
        /// delete is wrapped and rethrown.
        /// </summary>
        public static void DeleteShortcutCustomIcon(Guid identifier)
        {
            try
            {
                SystemSecurity.ValidateIsSystemAdministrator();

                string shortcutCustomIconPhyscialPath = ShortcutsSupport.GetShortcutCustomIconPhyscialPath(identifier);
                if (File.Exists(shortcutCustomIconPhyscialPath) == false)
                    return;

                DiagnosticsSupport.Log(string.Format(Resources.ShortcutsSupport.DeleteShortcutCustomIcon, shortcutCustomIconPhyscialPath));
                File.Delete(shortcutCustomIconPhyscialPath);
            }
            catch (Exception e)
            {
                throw new ShortcutSupportException(string.Format(Resources.ShortcutsSupport.DeleteShortcutCustomIconException, identifier, e.Message), e);
            }
        }

        /// <summary>
        /// The order is: validate the shortcut, confirm the icon bytes decode as an icon, check
        /// that the parent section exists, replace any shortcut with the same identifier, save,
        /// then write or delete the icon file.
        /// </summary>
        public static void UpdateShortcut(BaseShortcut shortcut, byte[] customIconData)
        {
            SystemConfiguration configuration = SystemConfiguration.Current;

            shortcut.Validate();

            if (shortcut.Icon.IconSource == ShortcutIconSource.Custom)
            {
                if(customIconData == null)
                    throw new ArgumentException(Resources.ShortcutsSupport.CustomIconDataNullException);

                // This will be slightly less obtrusive than the image data being a ResourceConfiguration object because we already know the type is an icon.
                // Essentially we just need to validate that the file is a valid icon.
                using (IconSupport.ConvertToIcon(customIconData)) { }
            }

            // Guid.Empty means the shortcut has no parent section, so the existence check applies
            // only to a non-empty identifier.
            if (shortcut.ParentSectionIdentifier != Guid.Empty && configuration.Sections.Items.Exists(shortcut.ParentSectionIdentifier) == false)
                throw new ArgumentException(string.Format(Resources.ShortcutsSupport.ParentSectionIdentifierNotFoundException, shortcut.ParentSectionIdentifier));

            // If we're updating then we need to remove our existing.
            if (configuration.Shortcuts.Items.Exists(shortcut.Identifier))
                configuration.Shortcuts.Items.Remove(shortcut.Identifier);

            // Add/Save this shortcut.
            configuration.Shortcuts.Items.Add(shortcut);
            // The configuration is saved before the icon file is touched, so a later file failure
            // leaves the saved shortcut in place.
            configuration.Save();

            if (shortcut.Icon.IconSource != ShortcutIconSource.Custom)
            {
                // Switching away from a custom icon removes the old file; this path also runs
                // DeleteShortcutCustomIcon's administrator check, after the save has already
                // happened.
                ShortcutsSupport.DeleteShortcutCustomIcon(shortcut.Identifier);
                return;
            }

            EnsureCustomIconsDirectory();

            // Overwrites any existing icon file for this shortcut identifier.
            File.WriteAllBytes(
                    ShortcutsSupport.GetShortcutCustomIconPhyscialPath(shortcut),
                    customIconData
                );
        }

        /// <summary>
        /// Failures from MapPath or directory creation are rethrown as ShortcutSupportException
        /// with the directory path, which stays empty if MapPath itself failed.
        /// </summary>
        private static void EnsureCustomIconsDirectory()
        {
            string directory = string.Empty;

            try
            {
                directory = HostingEnvironment.MapPath("~/App_Data/Custom Icons");

                if (Directory.Exists(directory))
                    return;

                Directory.CreateDirectory(directory);
            }
            catch (Exception e)
            {
                throw new ShortcutSupportException(string.Format(Resources.ShortcutsSupport.EnsureCustomIconsDirectoryException, directory, e.Message), e);
            }
        }

        private static string GetShortcutCustomIconPhyscialPath(BaseShortcut shortcut)
        {
            return ShortcutsSupport.GetShortcutCustomIconPhyscialPath(shortcut.Identifier);
        }

        /// <summary>
        /// The identifier is formatted with Guid.ToString(), giving a virtual path such as
        /// "~/App_Data/Custom Icons/&lt;32 hex digits with hyphens&gt;.ico" before it is mapped to
        /// a physical path.
        /// </summary>
        private static string GetShortcutCustomIconPhyscialPath(Guid identifier)
        {
            return HostingEnvironment.MapPath(string.Format("~/App_Data/Custom Icons/{0}.ico", identifier.ToString()));
        }
    }
}
