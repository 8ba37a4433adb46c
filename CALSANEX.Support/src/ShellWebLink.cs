using CALSANEX.Support.Resources;
using System;
using System.IO;
using System.Text;

namespace CALSANEX.Support
{
    /// <summary>
    /// Provides support for reading and writing ShellWebLink shortcuts (*.url).
    /// </summary>
    public class ShellWebLink : IDisposable
    {
        private string _FileName = string.Empty;
        private string _Url = string.Empty;
        private string _IconFile = string.Empty;
        private int _IconIndex = 0;

        /// <summary>
        /// Initializes a new instance of the ShellWebLink class.
        /// </summary>
        public ShellWebLink()
        {
        }

        /// <summary>
        /// Initializes a new instance of the ShellWebLink class.
        /// </summary>
        /// <param name="path">The path to the *.url file.</param>
        public ShellWebLink(string path)
        {
            Load(path);
        }

        /// <summary>
        /// Reads the contents of a specified ShellWebLink file (*.url).
        /// </summary>
        /// <param name="path">The path to the *.url file.</param>
        public void Load(string path)
        {
            try
            {
                // Checked before the existence test, so a wrong extension is reported even for a
                // missing file.
                if (StringSupport.Equals(Path.GetExtension(path), ".url") == false)
                {
                    throw new ArgumentException(Resources.ShellWebLink.InvalidFileTypeException);
                }

                if (File.Exists(path) == false)
                {
                    throw new FileNotFoundException(Resources.ShellWebLink.FileNotFoundException);
                }

                // The file is read as text and parsed into lines by key prefix; section headers
                // are read like any other line and are not checked.
                var values = SerializableStringCollection.FromParse(File.ReadAllText(path));
                Url = GetValue(values, "URL");
                IconFile = GetValue(values, "IconFile");
                // A missing or non-numeric IconIndex falls back to 0.
                IconIndex = StringSupport.IsInt32(GetValue(values, "IconIndex")) ? int.Parse(GetValue(values, "IconIndex")) : 0;
                // Set only once all values are read, so a failed load keeps the previous file
                // name.
                FileName = path;
            }
            catch (Exception e1)
            {
                throw new ShellSupportException(string.Format(Resources.ShellWebLink.LoadException, path, e1.Message), e1);
            }
        }

        /// <summary>
        /// Returns the text after the first '=' of the first line that starts with the key,
        /// ignoring case. Because this is a prefix match, a key such as "URL" also matches a line
        /// like "URLx=...", whichever comes first.
        /// </summary>
        private string GetValue(SerializableStringCollection values, string keyName)
        {
            foreach (var value in values)
            {
                if (value.StartsWith(keyName, StringComparison.CurrentCultureIgnoreCase) && value.Contains("="))
                {
                    // The split is limited to 2 parts, so '=' characters inside the value, as in
                    // URL query strings, are kept.
                    return StringSupport.CleanString(value.Split(new string[] { "=" }, 2, StringSplitOptions.None)[1]);
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Saves the current ShellWebLink file (*.url).
        /// </summary>
        public void Save()
        {
            Save(FileName);
        }

        /// <summary>
        /// Saves the current ShellWebLink file (*.url).
        /// </summary>
        /// <param name="path">The path to the *.url file.</param>
        public void Save(string path)
        {
            try
            {
                var sb = new StringBuilder();
                // A fixed header is written. IDList is always written empty, and only the URL and
                // icon values are kept from the loaded file; other entries are lost on save.
                sb.AppendLine("[{000214A0-0000-0000-C000-000000000046}]");
                sb.AppendLine("[InternetShortcut]");
                sb.AppendLine(string.Format("URL={0}", Url));
                sb.AppendLine(string.Format("IDList={0}", string.Empty));
                sb.AppendLine(string.Format("IconFile={0}", IconFile));
                sb.AppendLine(string.Format("IconIndex={0}", IconIndex));

                // Overwrites any existing file; FileName changes only after the write succeeds.
                File.WriteAllText(path, sb.ToString());
                FileName = path;
            }
            catch (Exception e1)
            {
                throw new ShellSupportException(string.Format(Resources.ShellWebLink.SaveException, path, e1.Message), e1);
            }
        }

        /// <summary>
        /// Disposes the ShellWebLink instance.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Gets or sets the path to the *.url file.
        /// </summary>
        public string FileName
        {
            get
            {
                return _FileName;
            }

            set
            {
                _FileName = value;
            }
        }

        /// <summary>
        /// Gets or sets the primary URI for the shortcut.
        /// </summary>
        public string Url
        {
            get
            {
                return _Url;
            }

            set
            {
                _Url = value;
            }
        }

        /// <summary>
        /// Gets or sets the path for the file that contains the icon for this shortcut.
        /// </summary>
        public string IconFile
        {
            get
            {
                return _IconFile;
            }

            set
            {
                _IconFile = value;
            }
        }

        /// <summary>
        /// Gets or sets the index of the icon within the icon file.
        /// </summary>
        public int IconIndex
        {
            get
            {
                return _IconIndex;
            }

            set
            {
                _IconIndex = value;
            }
        }

        public string DisplayName
        {
            get
            {
                // Derived from FileName; empty while no file has been loaded or saved.
                return Path.GetFileNameWithoutExtension(FileName);
            }
        }
    }
}
