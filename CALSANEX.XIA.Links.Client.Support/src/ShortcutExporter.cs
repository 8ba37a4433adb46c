/*
 * Writes a client shortcut out as a file Windows can open: directory and file shortcuts become
 * .lnk files through ShellLink, and web shortcuts become .url text files. Export takes a target
 * folder, by default a per-user temp folder, creates it, dispatches on the shortcut type and
 * returns the path it wrote. Both writers first delete any file of the same name, then call
 * ExportLinkFileIcon, which may write a custom .ico into a separate per-user folder and returns
 * the icon path the shortcut uses. Failures reach the caller as ShortcutExporterException.
 */
using CALSANEX.Support;
using CALSANEX.XIA.Links.Client.Model;
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Text;

namespace CALSANEX.XIA.Links.Client.Support
{
    public class ShortcutExporter
    {
        /// <summary>
        /// Default target for Export(shortcut), built from %TEMP% again on every call.
        /// </summary>
        public static string TempDirectory
        {
            get
            {
                return Path.Combine(Environment.ExpandEnvironmentVariables("%TEMP%"), "CALSANEX Solutions", "XIA Links Client", "Shortcuts");
            }
        }

        /// <summary>
        /// Custom icons are written here rather than beside the exported shortcut, one .ico per
        /// Identifier, and they stay after the export.
        /// </summary>
        public static string ExportedIconDirectory
        {
            get
            {
                return Path.Combine(Environment.ExpandEnvironmentVariables("%APPDATA%"), "CALSANEX Solutions", "XIA Links Client", "Exported Custom Icons");
            }
        }

        public static string Export(ProcessedShortcut shortcut)
        {
            return Export(shortcut, TempDirectory);
        }

        /// <summary>
        /// Creates the target folder, picks the writer by ShortcutType and returns the full path of
        /// the written file. Any failure, including an unknown type, is rethrown as
        /// ShortcutExporterException naming the shortcut and the folder.
        /// </summary>
        public static string Export(ProcessedShortcut shortcut, string path)
        {
            try
            {
                DiagnosticsSupport.Log(string.Format(Resources.ShortcutExporter.Export, shortcut.DisplayName, shortcut.Identifier, path));
                CreateExportDirectory(path);

                switch (shortcut.ShortcutType)
                {
                    // Directory and file shortcuts both become shell links, with the link target
                    // taken from FileName.
                    case ProcessedShortcutType.DirectoryShortcut:
                    case ProcessedShortcutType.FileShortcut:

                        return ExportToLinkFile(shortcut, path);

                    case ProcessedShortcutType.WebShortcut:

                        return ExportToUrlFile(shortcut, path);

                    default:

                        throw new ArgumentException(string.Format(Resources.ShortcutExporter.UnknownShortcutTypeException, shortcut.GetType().Name));
                }
            }
            catch (Exception ex)
            {
                throw new ShortcutExporterException(string.Format(Resources.ShortcutExporter.ExportException, shortcut.DisplayName, path, ex.Message), ex);
            }
        }

        private static void CreateExportDirectory(string path)
        {
            // Directory.CreateDirectory would also succeed on an existing folder. The check limits
            // the log line to folders that are actually created.
            if (Directory.Exists(path))
            {
                return;
            }

            DiagnosticsSupport.Log(string.Format(Resources.ShortcutExporter.CreateExportDirectory, path));

            Directory.CreateDirectory(path);
        }

        private static void CreateExportedIconDirectory(string path)
        {
            if (Directory.Exists(path))
            {
                return;
            }

            DiagnosticsSupport.Log(string.Format(Resources.ShortcutExporter.CreateExportedIconDirectory, path));

            Directory.CreateDirectory(path);
        }

        private static string ExportToLinkFile(ProcessedShortcut shortcut, string path)
        {
            string linkPath = Path.Combine(path, shortcut.GetEquivalentWindowsFileName());

            // Any existing file of the same name is removed first. The icon export below can still
            // throw, and a failure from there on leaves no file at linkPath.
            if (File.Exists(linkPath))
            {
                File.Delete(linkPath);
            }

            string iconFileLocation = ExportLinkFileIcon(shortcut);

            using (ShellLink link = new ShellLink())
            {
                link.Arguments = shortcut.CommandLineParameters;
                link.Description = shortcut.Description;

                // Automatic icons come back as an empty string, and IconLocation is then left at
                // whatever the new ShellLink holds.
                if (!String.IsNullOrEmpty(iconFileLocation))
                {
                    link.IconLocation = iconFileLocation;
                }

                link.TargetPath = shortcut.FileName;
                link.WindowStyle = ConvertProcessedShortcutWindowStyle(shortcut.WindowStyle);
                link.WorkingDirectory = shortcut.WorkingDirectory;

                link.Save(linkPath);

                return linkPath;
            }
        }

        private static ShellLinkWindowStyle ConvertProcessedShortcutWindowStyle(System.Diagnostics.ProcessWindowStyle windowStyle)
        {
            // Hidden and any value not listed map to Normal.
            switch (windowStyle)
            {
                case System.Diagnostics.ProcessWindowStyle.Maximized:
                    return ShellLinkWindowStyle.Maximized;

                case System.Diagnostics.ProcessWindowStyle.Minimized:
                    return ShellLinkWindowStyle.Minimized;

                case System.Diagnostics.ProcessWindowStyle.Normal:
                case System.Diagnostics.ProcessWindowStyle.Hidden:
                default:
                    return ShellLinkWindowStyle.Normal;
            }
        }

        private static string ExportToUrlFile(ProcessedShortcut shortcut, string path)
        {
            string urlPath = Path.Combine(path, shortcut.GetEquivalentWindowsFileName());

            if (File.Exists(urlPath))
            {
                File.Delete(urlPath);
            }

            // Builds the INI-style Internet Shortcut text. IconFile is written even when
            // ExportLinkFileIcon returns an empty string, which gives the line "IconFile=".
            StringBuilder contentBuilder = new StringBuilder();

            contentBuilder.AppendLine(@"[InternetShortcut]");
            contentBuilder.AppendLine(string.Format("URL={0}", shortcut.FileName));
            contentBuilder.AppendLine("IconIndex=0");
            contentBuilder.AppendLine(string.Format("IconFile={0}", ExportLinkFileIcon(shortcut)));

            File.WriteAllText(urlPath, Convert.ToString(contentBuilder));

            return urlPath;
        }

        /// <summary>
        /// Returns the icon path for the link. An unmanaged icon passes through as given, a managed
        /// one is written to the exported icon folder as "&lt;Identifier&gt;.ico", and Automatic gives
        /// an empty string.
        /// </summary>
        private static string ExportLinkFileIcon(ProcessedShortcut shortcut)
        {
            switch (shortcut.IconSource)
            {
                case ProcessedShortcutIconSource.UnmanagedFile:

                    return shortcut.IconUnmanagedFilePath;

                case ProcessedShortcutIconSource.Custom:
                    {
                        // For example, Identifier 42 gives "42.ico" in the exported icon folder.
                        // FileMode.Create below overwrites an earlier export of the same shortcut.
                        CreateExportedIconDirectory(ExportedIconDirectory);

                        string iconFile = Path.Combine(ExportedIconDirectory, string.Format("{0}.ico", shortcut.Identifier));

                        CALSANEX.Support.DiagnosticsSupport.Log(string.Format(CALSANEX.XIA.Links.Client.Support.Resources.ShortcutExporter.ExportLinkFileIcon, shortcut.DisplayName, shortcut.Identifier, iconFile));

                        // All three sizes are required. A missing one fails the whole export after
                        // the folder has been created and the log line written.
                        if (shortcut.SmallIcon == null || shortcut.MediumIcon == null || shortcut.ExtraLargeIcon == null)
                        {
                            throw new ArgumentException(Resources.ShortcutExporter.CustomIconNotFoundException);
                        }

                        // The bitmaps are passed in the order small, medium, extra large, and
                        // IconSupport.ConvertBitmapsToIcon turns the list into one Icon.
                        Collection<Bitmap> bitmaps = new Collection<Bitmap>();

                        bitmaps.Add(shortcut.SmallIcon);
                        bitmaps.Add(shortcut.MediumIcon);
                        bitmaps.Add(shortcut.ExtraLargeIcon);

                        // The icon and the stream are both disposed before the path is returned,
                        // so the file is closed by the time the link or .url refers to it.
                        using (Icon shortcutIcon = IconSupport.ConvertBitmapsToIcon(bitmaps))
                        {
                            using (FileStream fileStream = new FileStream(iconFile, FileMode.Create))
                            {
                                shortcutIcon.Save(fileStream);
                            }
                        }

                        return iconFile;
                    }

                case ProcessedShortcutIconSource.Automatic:
                default:

                    return string.Empty;
            }
        }
    }

    /// <summary>
    /// Raised by Export for every failure, with the cause kept as InnerException.
    /// </summary>
    [Serializable()]
    public class ShortcutExporterException : Exception
    {
        public ShortcutExporterException() : base() { }
        public ShortcutExporterException(string message) : base(message) { }
        public ShortcutExporterException(string message, Exception inner) : base(message, inner) { }

        protected ShortcutExporterException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
