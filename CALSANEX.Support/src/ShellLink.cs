using CALSANEX.Support.Resources;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using WindowsShell;

namespace CALSANEX.Support
{
    /// <summary>
    /// Provides support for reading and writing Windows shortcuts (*.lnk).
    /// </summary>
    public class ShellLink : IDisposable
    {
        /// <summary>
        /// Owned shell link object (stubs/ShellLink), cast to IPersistFile or IShellLinkW as needed;
        /// dropped in Dispose.
        /// </summary>
        private NativeShellLink nativeShellLink;
        private string _FileName = string.Empty;
        /// <summary>
        /// Cached item for the link target, created on first access and disposed with this
        /// instance.
        /// </summary>
        private ShellItem2 _Shellitem = null;

        /// <summary>
        /// Initializes a new instance of the ShellLink class.
        /// </summary>
        public ShellLink()
        {
            nativeShellLink = new NativeShellLink();
        }

        /// <summary>
        /// Initializes a new instance of the ShellLink class.
        /// </summary>
        /// <param name="path">The path to the *.lnk file.</param>
        public ShellLink(string path)
        {
            nativeShellLink = new NativeShellLink();
            Load(path);
        }

        /// <summary>
        /// Gets or sets the path to the *.lnk file.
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
        /// Reads the contents of a specified Windows shortcut file (*.lnk).
        /// </summary>
        /// <param name="path">The path to the *.lnk file.</param>
        public void Load(string path)
        {
            try
            {
                // Only the extension is checked; the file is then opened through IPersistFile, and
                // any failure is wrapped in ShellSupportException.
                if (StringSupport.Equals(Path.GetExtension(path), ".lnk") == false)
                {
                    throw new ArgumentException(Resources.ShellLink.InvalidFileTypeException);
                }

                var persistFile = (System.Runtime.InteropServices.ComTypes.IPersistFile)nativeShellLink;
                // Mode 0 opens the file read-only.
                persistFile.Load(path, 0);

                // Set only after a load succeeds, so a failed load keeps the previous file name.
                FileName = path;
            }
            catch (Exception e1)
            {
                throw new ShellSupportException(string.Format(Resources.ShellLink.LoadException, path, e1.Message), e1);
            }
        }

        /// <summary>
        /// Saves the current Windows shortcut file (*.lnk).
        /// </summary>
        public void Save()
        {
            Save(FileName);
        }

        /// <summary>
        /// Saves the current Windows shortcut file (*.lnk).
        /// </summary>
        /// <param name="path">The path to the *.lnk file.</param>
        public void Save(string path)
        {
            try
            {
                // Save() with no argument uses FileName, which is empty until Load runs or it is
                // set, and is rejected here.
                if (string.IsNullOrEmpty(path))
                {
                    throw new ArgumentException(Resources.ShellLink.PathNotSpecifiedException);
                }

                var persistFile = (System.Runtime.InteropServices.ComTypes.IPersistFile)nativeShellLink;
                // Passing true makes the saved path the link's current file. FileName is not
                // updated here.
                persistFile.Save(path, true);
            }
            catch (Exception e1)
            {
                throw new ShellSupportException(string.Format(Resources.ShellLink.SaveException, path, e1.Message), e1);
            }
        }

        /// <summary>
        /// Disposes the ShellLink instance.
        /// </summary>
        public void Dispose()
        {
            // Drops the link object (the stand-in's, not a COM object) before the cached item.
            nativeShellLink = null;

            if (_Shellitem != null)
            {
                _Shellitem.Dispose();
            }
        }

        #region IShellLinkW

        /// <summary>
        /// Gets or sets the shell link's argument(s).
        /// </summary>
        public string Arguments
        {
            get
            {
                // The buffer holds 256 characters; longer values come back cut off at the buffer
                // size.
                var value = new StringBuilder(256);
                NativeSupport.ValidateReturnValue(((IShellLinkW)nativeShellLink).GetArguments(value, value.Capacity));
                return StringSupport.CleanString(Convert.ToString(value));
            }

            set
            {
                NativeSupport.ValidateReturnValue(((IShellLinkW)nativeShellLink).SetArguments(value));
            }
        }

        /// <summary>
        /// Gets or sets the shell link's comment.
        /// </summary>
        public string Description
        {
            get
            {
                var value = new StringBuilder(256);
                NativeSupport.ValidateReturnValue(((IShellLinkW)nativeShellLink).GetDescription(value, value.Capacity));
                return StringSupport.CleanString(Convert.ToString(value));
            }

            set
            {
                NativeSupport.ValidateReturnValue(((IShellLinkW)nativeShellLink).SetDescription(value));
            }
        }

        /// <summary>
        /// Gets or sets the shell link's icon location.
        /// </summary>
        public string IconLocation
        {
            get
            {
                var path = new StringBuilder(256);
                var iconIndex = 0;

                NativeSupport.ValidateReturnValue(((IShellLinkW)nativeShellLink).GetIconLocation(path, path.Capacity, out iconIndex));
                // Returned as "path,index", for example "shell32.dll,3", which is the same format
                // the setter parses.
                return string.Format("{0},{1}", StringSupport.CleanString(Convert.ToString(path)), iconIndex);
            }

            set
            {
                // The text before the first comma is the path; with no comma the whole value is
                // the path and the index is 0.
                var path = value.Split(new string[] { "," }, StringSplitOptions.None)[0];
                // The index must parse as an integer, otherwise int.Parse throws; text after a
                // second comma is ignored.
                var iconIndex = value.Contains(",") ? int.Parse(value.Split(new string[] { "," }, StringSplitOptions.None)[1]) : 0;

                NativeSupport.ValidateReturnValue(((IShellLinkW)nativeShellLink).SetIconLocation(path, iconIndex));
            }
        }

        /// <summary>
        /// Gets the shell link's item.
        /// </summary>
        public ShellItem2 Shellitem
        {
            get
            {
                var pidl = IntPtr.Zero;
                try
                {
                    // The item is built once; later calls return the cached instance even if the
                    // link target changed since then.
                    if (_Shellitem != null)
                    {
                        return _Shellitem;
                    }

                    // The ID list from the link belongs to this method and is freed in finally,
                    // because the ShellItem2 constructor does not keep the pointer.
                    NativeSupport.ValidateReturnValue(((IShellLinkW)nativeShellLink).GetIDList(out pidl));
                    _Shellitem = new ShellItem2(pidl);
                    return _Shellitem;
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    // FreeCoTaskMem with IntPtr.Zero does nothing, so this also runs safely when
                    // the item is served from the cache.
                    Marshal.FreeCoTaskMem(pidl);
                }
            }
        }

        /// <summary>
        /// Gets or sets the shell link's target path.
        /// </summary>
        public string TargetPath
        {
            get
            {
                var pszFile = new StringBuilder(256);
                // Flag value 2 is passed as the GetPath flags together with a null find-data
                // pointer; the buffer is 256 characters.
                NativeSupport.ValidateReturnValue(((IShellLinkW)nativeShellLink).GetPath(pszFile, pszFile.Capacity, IntPtr.Zero, 2u));
                return StringSupport.CleanString(Convert.ToString(pszFile));
            }

            set
            {
                NativeSupport.ValidateReturnValue(((IShellLinkW)nativeShellLink).SetPath(value));
            }
        }

        /// <summary>
        /// Gets or sets the shell link's window style. (SEE: ShellLinkWindowStyle)
        /// </summary>
        public ShellLinkWindowStyle WindowStyle
        {
            get
            {
                var value = 0;
                NativeSupport.ValidateReturnValue(((IShellLinkW)nativeShellLink).GetShowCmd(out value));
                // The raw show command is cast to the enum unchecked; values with no enum member
                // pass through as they are.
                return (ShellLinkWindowStyle)value;
            }

            set
            {
                NativeSupport.ValidateReturnValue(((IShellLinkW)nativeShellLink).SetShowCmd((int)value));
            }
        }

        /// <summary>
        /// Gets or sets the shell link's working directory.
        /// </summary>
        public string WorkingDirectory
        {
            get
            {
                var value = new StringBuilder(256);
                NativeSupport.ValidateReturnValue(((IShellLinkW)nativeShellLink).GetWorkingDirectory(value, value.Capacity));
                return StringSupport.CleanString(Convert.ToString(value));
            }

            set
            {
                NativeSupport.ValidateReturnValue(((IShellLinkW)nativeShellLink).SetWorkingDirectory(value));
            }
        }

        #endregion IShellLinkW
    }
}
