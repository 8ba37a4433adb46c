/*
 * Turns a path on disk into a ShortcutPackage. Import classifies the path as a drive root, folder,
 * .lnk link, .url link or other file, and passes it to one importer, which builds a directory,
 * file or web shortcut. Link importers pass their icon location to ImportLinkFileIcon, which
 * stores extracted icon bytes on the package and marks the icon as custom. A link with no target
 * is taken as a packaged application and imported from its shell item as an Explorer launch with a
 * registry requirement. Every failure reaches the caller as ShortcutImporterException.
 */
using CALSANEX.Support;
using CALSANEX.XIA.Links.Server.Model;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;

namespace CALSANEX.XIA.Links.Client.Support
{
    public class ShortcutImporter
    {
        /// <summary>
        /// Classifies the path and hands it to one importer. Every failure, including a missing
        /// path, becomes ShortcutImporterException carrying the path and the inner message.
        /// </summary>
        public static ShortcutPackage Import(string path)
        {
            try
            {
                // Drive.
                if (Directory.Exists(path) && (path.Length == 3))
                {
                    // An existing three-character directory such as "C:\" is treated as a drive
                    // root. This test must come before the folder test, which would also match it;
                    // "C:\Data" has length 7 and goes to ImportDirectory.
                    return ImportDrive(path);
                }

                // Folder.
                if (Directory.Exists(path))
                {
                    return ImportDirectory(path);
                }

                // Anything that isnt a Folder or Drive, needs to be a file (but be sure).
                if (!File.Exists(path))
                {
                    // A bare FileNotFoundException; its message is carried into the wrapping
                    // exception.
                    throw new FileNotFoundException();
                }

                // Link extension.
                if (StringSupport.Equals(Path.GetExtension(path), ".lnk"))
                {
                    // The extension is taken with its dot, so "report.lnk" yields ".lnk", and it
                    // is compared through StringSupport.Equals.
                    return ImportLinkFile(path);
                }

                // Url extension.
                if (StringSupport.Equals(Path.GetExtension(path), ".url"))
                {
                    return ImportUrlFile(path);
                }

                // Something else, must be a File.
                return ImportFile(path);
            }
            catch (Exception ex)
            {
                throw new ShortcutImporterException(string.Format(CALSANEX.XIA.Links.Client.Support.Resources.ShortcutImporter.ImportException, path, ex.Message), ex);
            }
        }

        private static ShortcutPackage ImportDrive(string path)
        {
            DiagnosticsSupport.Log(string.Format(Resources.ShortcutImporter.ImportDrive, path));

            // Perform checks to ensure the path is a valid path to a Drive.
            if (!Directory.Exists(path))
            {
                throw new DirectoryNotFoundException(string.Format(CALSANEX.XIA.Links.Client.Support.Resources.ShortcutImporter.DriveNotFoundException, path));
            }

            DirectoryShortcut shortcut = new DirectoryShortcut();

            // DisplayName keeps the root path as given, such as "C:\", and Description is the
            // volume label of the drive named by the path's first character.
            shortcut.General.DisplayName = path;
            shortcut.General.Description = new DriveInfo(path.Substring(0, 1)).VolumeLabel;
            shortcut.Directory.Path = path;

            return new ShortcutPackage(shortcut);
        }

        private static ShortcutPackage ImportDirectory(string path)
        {
            DiagnosticsSupport.Log(string.Format(Resources.ShortcutImporter.ImportDirectory, path));

            // Perform checks to ensure the path is a valid path to a Directory.
            if (!Directory.Exists(path))
            {
                throw new DirectoryNotFoundException(string.Format(CALSANEX.XIA.Links.Client.Support.Resources.ShortcutImporter.DirectoryNotFoundException, path));
            }

            DirectoryShortcut shortcut = new DirectoryShortcut();

            // Path.GetFileName of a folder path gives its last segment, so "C:\Data\Reports"
            // yields "Reports".
            shortcut.General.DisplayName = Path.GetFileName(path);
            shortcut.General.Description = string.Format(Resources.ShortcutImporter.ImportedDirectoryDescription, Path.GetFileName(path));
            shortcut.Directory.Path = path;

            return new ShortcutPackage(shortcut);
        }

        private static ShortcutPackage ImportLinkFile(string path)
        {
            DiagnosticsSupport.Log(string.Format(Resources.ShortcutImporter.ImportLinkFile, path));

            // Perform checks to ensure the path is a valid path to an existing file.
            if (!File.Exists(path))
            {
                throw new FileNotFoundException(string.Format(CALSANEX.XIA.Links.Client.Support.Resources.ShortcutImporter.FileNotFoundException, path));
            }

            // Filled only in the ShellLink branches. The packaged-application branch returns a
            // package of its own and this one is not used there.
            ShortcutPackage shortcutPackage = new ShortcutPackage();

            using (ShellLink link = new ShellLink(path))
            {
                // A link with no target path is treated as a link to a packaged application and is
                // read from its shell item instead.
                if (string.IsNullOrEmpty(link.TargetPath))
                {
                    return ImportModernApplication(link.Shellitem);
                }

                // Check if the file represents a directory or a file.
                if (Directory.Exists(link.TargetPath))
                {
                    // An existing directory target gives a directory shortcut. Anything else,
                    // including a target that does not exist, gives a file shortcut.
                    DirectoryShortcut directoryShortcut = new DirectoryShortcut();

                    // The name comes from the link file itself, so "Notes.lnk" gives "Notes", not
                    // from the target.
                    directoryShortcut.General.DisplayName = Path.GetFileNameWithoutExtension(path);
                    directoryShortcut.General.Description = StringSupport.CleanString(link.Description);
                    directoryShortcut.Directory.Path = StringSupport.CleanString(link.TargetPath);
                    directoryShortcut.Directory.WindowStyle = ConvertShellLinkWindowStyle(link.WindowStyle);

                    shortcutPackage.Shortcut = directoryShortcut;

                    // Shortcut must be assigned before this call in both branches, because
                    // ImportLinkFileIcon sets the icon source on shortcutPackage.Shortcut.
                    ImportLinkFileIcon(shortcutPackage, link.IconLocation);

                    return shortcutPackage;
                }
                else
                {
                    FileShortcut shortcut = new FileShortcut();

                    shortcut.General.DisplayName = Path.GetFileNameWithoutExtension(path);
                    shortcut.General.Description = StringSupport.CleanString(link.Description);
                    shortcut.File.CommandLineParameters = StringSupport.CleanString(link.Arguments);
                    // The link target becomes the first search location of the file shortcut.
                    shortcut.File.SearchLocations.Add(StringSupport.CleanString(link.TargetPath));
                    shortcut.File.WorkingDirectory = StringSupport.CleanString(link.WorkingDirectory);
                    shortcut.File.WindowStyle = ConvertShellLinkWindowStyle(link.WindowStyle);
                    // Elevation is read from the .lnk file at path, not from its target.
                    shortcut.File.ElevationMode = ShortcutSupport.IsRunAsAdministratorEnabled(path) ? FileShortcutElevationMode.RunAsAdministrator : FileShortcutElevationMode.CurrentUser;
                    shortcutPackage.Shortcut = shortcut;

                    ImportLinkFileIcon(shortcutPackage, link.IconLocation);

                    return shortcutPackage;
                }
            }
        }

        private static ShortcutWindowStyle ConvertShellLinkWindowStyle(ShellLinkWindowStyle windowStyle)
        {
            // Unlisted styles fall back to Normal, as in the exporter's reverse conversion.
            switch (windowStyle)
            {
                case ShellLinkWindowStyle.Maximized:
                    return ShortcutWindowStyle.Maximized;

                case ShellLinkWindowStyle.Minimized:
                    return ShortcutWindowStyle.Minimized;

                case ShellLinkWindowStyle.Normal:
                default:
                    return ShortcutWindowStyle.Normal;
            }
        }

        private static void ImportLinkFileIcon(ShortcutPackage shortcutPackage, string iconLocation)
        {
            // Expands variables, then drops everything from the first comma:
            // "%SystemRoot%\system32\shell32.dll,3" becomes the expanded DLL path. The index is
            // discarded, and ExtractIcon receives only the file path.
            iconLocation = Environment.ExpandEnvironmentVariables(iconLocation);

            if (iconLocation.Contains(","))
            {
                iconLocation = iconLocation.Substring(0, iconLocation.IndexOf(","));
            }

            // An empty location or a missing icon file returns quietly and leaves the shortcut's
            // icon source as it was.
            if (string.IsNullOrEmpty(iconLocation)) { return; }

            if (!File.Exists(iconLocation)) { return; }

            // Marked Custom before extraction. If extraction throws, the whole import fails
            // through the wrapper in Import.
            shortcutPackage.Shortcut.Icon.IconSource = ShortcutIconSource.Custom;

            using (Icon shortcutIcon = IconSupport.ExtractIcon(iconLocation))
            {
                // The icon is stored as bytes on the package, not on the shortcut.
                shortcutPackage.CustomIconData = IconSupport.ConvertToBinary(shortcutIcon);
            }
        }

        private static ShortcutPackage ImportUrlFile(string path)
        {
            DiagnosticsSupport.Log(string.Format(Resources.ShortcutImporter.ImportUrlFile, path));

            // Perform checks to ensure the path is a valid path to an existing file.
            if (!File.Exists(path))
            {
                throw new FileNotFoundException(string.Format(CALSANEX.XIA.Links.Client.Support.Resources.ShortcutImporter.FileNotFoundException, path));
            }

            WebShortcut shortcut = new WebShortcut();
            ShortcutPackage shortcutPackage = new ShortcutPackage(shortcut);

            using (ShellWebLink link = new ShellWebLink(path))
            {
                // ShellWebLink reads the name and URL from the .url file. The description is a
                // fixed resource text.
                shortcut.General.DisplayName = link.DisplayName;
                shortcut.General.Description = Resources.ShortcutImporter.WebShortcut;
                shortcut.Web.Url = link.Url;

                // The .url IconFile entry goes through the same expansion and comma stripping as a
                // .lnk icon location.
                ImportLinkFileIcon(shortcutPackage, link.IconFile);
            }

            // Successfully imported shortcut package.
            return shortcutPackage;
        }

        private static ShortcutPackage ImportFile(string path)
        {
            DiagnosticsSupport.Log(string.Format(Resources.ShortcutImporter.ImportFile, path));

            // Perform checks to ensure the path is a valid path.
            if (!File.Exists(path))
            {
                throw new FileNotFoundException(string.Format(CALSANEX.XIA.Links.Client.Support.Resources.ShortcutImporter.FileNotFoundException, path));
            }

            // The file's version resource supplies the name and description. When it has no
            // ProductName, the file name is used instead.
            FileVersionInfo info = FileVersionInfo.GetVersionInfo(path);

            FileShortcut shortcut = new FileShortcut();
            // For example, C:\Tools\app.exe with no ProductName is named "app".
            shortcut.General.DisplayName = string.IsNullOrEmpty(info.ProductName) ? Path.GetFileNameWithoutExtension(path) : info.ProductName;
            shortcut.General.Description = StringSupport.CleanString(info.FileDescription);
            // Unlike ImportLinkFile, this sets no parameters, working directory, window style or
            // icon.
            shortcut.File.SearchLocations.Add(path);

            return new ShortcutPackage(shortcut);
        }

        /// <summary>
        /// Public, so a caller holding a shell item can import it directly. ImportLinkFile also
        /// reaches it for links with no target.
        /// </summary>
        public static ShortcutPackage ImportModernApplication(ShellItem2 shellItem2)
        {
            DiagnosticsSupport.Log(string.Format(Resources.ShortcutImporter.ImportModernApplication, shellItem2.DisplayName));

            ShortcutPackage shortcutPackage = new ShortcutPackage();

            FileShortcut shortcut = new FileShortcut();

            shortcut.General.DisplayName = shellItem2.DisplayName;
            shortcut.Icon.IconSource = ShortcutIconSource.Custom;

            // The icon is extracted from the item's PIDL, since there is no file path to read, and
            // stored as custom icon bytes.
            using (Icon icon = IconSupport.ExtractIcon(shellItem2.Pidl))
            {
                shortcutPackage.CustomIconData = IconSupport.ConvertToBinary(icon);
            }

            ShortcutClientRegistryRequirement shortcutClientRegistryRequirement = new ShortcutClientRegistryRequirement();

            shortcutClientRegistryRequirement.General.DisplayName = Resources.ShortcutImporter.ModernApplicationClientRegistryRequirement;
            shortcutClientRegistryRequirement.General.Description = Resources.ShortcutImporter.ModernApplicationClientRegistryRequirementDescription;

            // Keeps InternalName up to the first "!", so "Pkg_x!App" gives "Pkg_x". A name without
            // "!" is used whole.
            string uniqueId = shellItem2.InternalName.Contains("!") ? shellItem2.InternalName.Split(new string[] { "!" }, StringSplitOptions.None)[0] : shellItem2.InternalName;

            // The requirement names this per-user key for that id, with an empty value name and
            // validation type Exists.
            shortcutClientRegistryRequirement.Registry.KeyName = string.Format(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\AppHost\IndexedDB\{0}", uniqueId);
            shortcutClientRegistryRequirement.Registry.ValueName = string.Empty;
            shortcutClientRegistryRequirement.Registry.ValueValidationType = RegistryValueValidationType.Exists;
            shortcut.ClientRequirements.Items.Add(shortcutClientRegistryRequirement);

            // The launch goes through Explorer with a shell:AppsFolder argument built from the
            // full InternalName, including the part after "!". The search location keeps
            // %SystemRoot% unexpanded.
            shortcut.File.CommandLineParameters = string.Format(@"shell:AppsFolder\{0}", shellItem2.InternalName);
            shortcut.File.SearchLocations.Add(@"%SystemRoot%\Explorer.exe");

            shortcutPackage.Shortcut = shortcut;

            return shortcutPackage;
        }
    }

    /// <summary>
    /// Raised by Import for every failure, with the cause kept as InnerException.
    /// </summary>
    [Serializable()]
    public class ShortcutImporterException : Exception
    {
        public ShortcutImporterException() : base() { }
        public ShortcutImporterException(string message) : base(message) { }
        public ShortcutImporterException(string message, Exception inner) : base(message, inner) { }

        protected ShortcutImporterException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
