using CALSANEX.Support.Resources;
using System;
using System.Runtime.InteropServices;

namespace CALSANEX.Support
{
    /// <summary>
    /// Provides general functionality for shell items.
    /// </summary>
    public class ShellItem2 : IDisposable
    {
        /// <summary>
        /// Retrieves an IDLIST from an external object on Windows Vista.
        /// </summary>
        /// <param name="iUnknown">The object from which to retrieve an IDLIST.</param>
        /// <param name="ppidl">A pointer to the location to receive the IDLIST pointer. This must be initialized to NULL. The caller is responsible for freeing the IDLIST when it is no longer needed.</param>
        /// <returns>Code that indicates whether the function succeeded.</returns>
        [DllImport("shell32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        internal extern static int SHGetIDListFromObject(IntPtr iUnknown, out IntPtr ppidl);

        /// <summary>
        /// Concatenates two PIDLs (item ID lists) to create and return a new copy,
        /// bit-by-bit, of the combined PIDLs.
        /// </summary>
        /// <param name="pidl1">Pointer to a PIDL to be combined.</param>
        /// <param name="pidl2">Pointer to a PIDL to be combined.</param>
        /// <returns>A pointer to the newly created PIDL or PIDLs.</returns>
        [DllImport("shell32.dll")]
        internal static extern IntPtr ILCombine(IntPtr pidl1, IntPtr pidl2);

        /// <summary>
        /// Creates an IShellItem2 from display name of the item.
        /// </summary>
        /// <param name="pszPath">A pointer to a display name for the IShellItem2.</param>
        /// <param name="pbc">Specifies the desired access mode. This is a parameter of type IBindCtx. This parameter can be NULL if required.
        /// If the item is a file, which would typically be represented by IShellItem2, the calling process may want to specify an explicit access mode with an IBindCtx using BindToHandler. For example, if you don't specify an access mode, and you are getting IShellItem2 by calling SHCreateItemFromParsingName directly or indirectly through a shell dialog, the default mode for IShellItem2 is read-only, and an item that is currently in use cannot be acted upon by any method that uses it (for example, IFileOperation).
        /// If pbc is NULL, SHCreateItemFromParsingName will not resolve the IShellItem2. If you need to manipulate the item, pass either a pointer to an existing bind context or pass the result of SHCreateBindCtxOnItem</param>
        /// <param name="riid">A reference to the GUID of the interface class type for the item being created, for example, IID_IPersistFile.</param>
        /// <param name="shellItem">Receives a pointer to the item's object interface specified by riid.</param>
        /// <returns>Returns an HRESULT code that indicates success or failure.</returns>
        [DllImport("shell32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        internal static extern int SHCreateItemFromParsingName([MarshalAs(UnmanagedType.LPWStr)] string pszPath, IntPtr pbc, ref Guid riid, out IShellItem2 shellItem);

        /// <summary>
        /// Creates an IShellItem from an item identifier list (PIDL).
        /// </summary>
        /// <param name="pidl">Pointer to a PIDL that identifies the target item.</param>
        /// <param name="riid">The identifier of the interface to return.</param>
        /// <param name="ppv">When this method returns, contains a pointer to the interface represented by riid.</param>
        /// <returns>Returns an HRESULT code.</returns>
        [DllImport("shell32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        internal static extern int SHCreateItemFromIDList(IntPtr pidl, ref Guid riid, out IShellItem2 ppv);

        /// <summary>
        /// Property set identifier for the summary information properties; Comments reads property
        /// id 6 from this set.
        /// </summary>
        private Guid FMTID_SummaryInformation = new Guid("F29F85E0-4FF9-1068-AB91-08002B27B3D9");
        /// <summary>
        /// Property set identifier for the storage properties; FileSize reads property id 12 from
        /// this set.
        /// </summary>
        private Guid FMTID_Storage = new Guid("B725F130-47EF-101A-A5F1-02608C9EEBAC");
        /// <summary>
        /// Property set identifier for link properties; TargetPath reads property id 2 from this
        /// set for shortcuts.
        /// </summary>
        private Guid PSGUID_LINK = new Guid("B9B4B3FC-2B51-4A42-B5D8-324146AFCF25");
        /// <summary>
        /// Used as a property set identifier with property id 100 to read a link's arguments.
        /// </summary>
        private Guid PKEY_Link_Arguments = new Guid("436F2667-14E2-4FEB-B30A-146C53B5B674");

        /// <summary>
        /// Owned COM reference to the shell item; released in Dispose, after which every property
        /// read fails.
        /// </summary>
        private IShellItem2 nativeShellItem = null;
        /// <summary>
        /// Lazily created by Parent and disposed together with this instance.
        /// </summary>
        private ShellItem2 _Parent = null;
        /// <summary>
        /// Lazily filled by Pidl; freed with FreeCoTaskMem in Dispose, so callers must not free the
        /// returned pointer themselves.
        /// </summary>
        private IntPtr _Pidl = IntPtr.Zero;

        /// <summary>
        /// Initializes a new instance of the ShellItem2 class.
        /// </summary>
        public ShellItem2(string parsingName)
        {
            // Any failure, including a failed HRESULT turned into an exception, is rethrown as
            // ShellSupportException carrying the parsing name.
            try
            {
                var guid = typeof(IShellItem2).GUID;
                // A null bind context is passed, so the item is created with the default read-only
                // access mode.
                NativeSupport.ValidateReturnValue(SHCreateItemFromParsingName(parsingName, IntPtr.Zero, ref guid, out nativeShellItem));
            }
            catch (Exception e1)
            {
                throw new ShellSupportException(string.Format(Resources.ShellItem2.ShellItem2ParseException, parsingName, e1.Message), e1);
            }
        }

        /// <summary>
        /// Initializes a new instance of the ShellItem2 class.
        /// </summary>
        public ShellItem2(IntPtr value)
        {
            try
            {
                var guid = typeof(IShellItem2).GUID;
                // The ID list is not kept or freed here; the caller still owns the pointer passed
                // in.
                NativeSupport.ValidateReturnValue(SHCreateItemFromIDList(value, ref guid, out nativeShellItem));
            }
            catch (Exception e1)
            {
                throw new ShellSupportException(string.Format(Resources.ShellItem2.ShellItem2PointerException, e1.Message), e1);
            }
        }

        /// <summary>
        /// Initializes a new instance of the ShellItem2 class.
        /// </summary>
        internal ShellItem2(IShellItem2 value)
        {
            try
            {
                // Takes ownership of the given COM object; this instance releases it on Dispose.
                nativeShellItem = value;
            }
            catch (Exception e1)
            {
                throw new ShellSupportException(string.Format(Resources.ShellItem2.ShellItem2NativeException, e1.Message), e1);
            }
        }

        /// <summary>
        /// Gets the item ID list (PIDL) the item.
        /// </summary>
        public IntPtr Pidl
        {
            get
            {
                // The ID list is fetched once and reused until Dispose frees it.
                if (_Pidl != IntPtr.Zero)
                {
                    return _Pidl;
                }
                else
                {
                    // GetIUnknownForObject adds a reference, so it is released right after the
                    // call.
                    var iUnknown = Marshal.GetIUnknownForObject(nativeShellItem);
                    // The HRESULT is ignored; on failure the out value is returned as obtained,
                    // and the next call tries again if it is zero.
                    SHGetIDListFromObject(iUnknown, out _Pidl);
                    Marshal.Release(iUnknown);
                    return _Pidl;
                }
            }
        }

        /// <summary>
        /// Gets the item's displayname.
        /// </summary>
        public string DisplayName
        {
            get
            {
                string displayName;
                // The normal display name, as shown to users in the shell.
                NativeSupport.ValidateReturnValue(nativeShellItem.GetDisplayName(SIGDN.NORMALDISPLAY, out displayName));
                return displayName;
            }
        }

        /// <summary>
        /// Gets the item's internal name.
        /// </summary>
        /// <returns>A string value that represents the item's internal name.</returns>
        public string InternalName
        {
            get
            {
                string value;
                // The desktop-absolute parsing name, such as a full file system path.
                NativeSupport.ValidateReturnValue(nativeShellItem.GetDisplayName(SIGDN.DESKTOPABSOLUTEPARSING, out value));
                return value;
            }
        }

        /// <summary>
        /// Gets the item's comments.
        /// </summary>
        public string Comments
        {
            get
            {
                var pid = 6U;
                return GetString(FMTID_SummaryInformation, pid);
            }
        }

        /// <summary>
        /// Gets the item's size.
        /// </summary>
        public ulong FileSize
        {
            get
            {
                // Missing size is reported as 0 by GetUInt64, not as an error.
                var pid = 12U;
                return GetUInt64(FMTID_Storage, pid);
            }
        }

        /// <summary>
        /// Gets the path to the item's target.
        /// </summary>
        public string TargetPath
        {
            get
            {
                // Non-link items report their own parsing name as their target.
                if (!IsLink)
                {
                    return InternalName;
                }

                var pid = 2U;
                return GetString(PSGUID_LINK, pid);
            }
        }

        /// <summary>
        /// Gets the argument(s) for the item.
        /// </summary>
        public string Arguments
        {
            get
            {
                return GetString(PKEY_Link_Arguments, 100);
            }
        }

        /// <summary>
        /// Gets a value that determines if the item represents a shell link.
        /// </summary>
        public bool IsLink
        {
            get
            {
                // FileNotFoundException and NullReferenceException both count as "not a link", so
                // a missing item or a disposed instance returns false here instead of throwing.
                try
                {
                    SFGAO flags;
                    // Only the LINK bit is requested, and the result is masked again before it is
                    // tested.
                    nativeShellItem.GetAttributes(SFGAO.LINK, out flags);
                    return (flags & SFGAO.LINK) != 0;
                }
                catch (System.IO.FileNotFoundException)
                {
                    return false;
                }
                catch (NullReferenceException)
                {
                    return false;
                }
            }
        }

        /// <summary>
        ///  Gets the parent ShellItem for the this item.
        /// </summary>
        public ShellItem2 Parent
        {
            get
            {
                try
                {
                    // The parent is built once and cached; repeated calls return the same
                    // instance.
                    if (_Parent != null)
                    {
                        return _Parent;
                    }

                    IShellItem psi = null;
                    NativeSupport.ValidateReturnValue(nativeShellItem.GetParent(out psi));

                    // The parent is cast to IShellItem2, so an object without that interface
                    // throws InvalidCastException, which is not caught here.
                    _Parent = new ShellItem2((IShellItem2)psi);
                    return _Parent;
                }
                catch (COMException e1)
                {
                    // This HRESULT is the one returned for an item that has no parent, such as the
                    // desktop root, so null is returned instead of throwing.
                    if (e1.HResult == unchecked((int)0x800401E5))
                    {
                        return null;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Reads a string property; an empty or missing value comes back as an empty string, never
        /// null.
        /// </summary>
        private string GetString(Guid identifier, uint pid)
        {
            try
            {
                string value = null;
                PROPERTYKEY propertyKey = new PROPERTYKEY(identifier, pid);

                nativeShellItem.GetString(ref propertyKey, out value);
                return string.IsNullOrEmpty(value) ? string.Empty : StringSupport.CleanString(value);
            }
            catch (COMException e1)
            {
                // A "not found" HRESULT means the item lacks this property, so an empty string is
                // returned. Any other COM error is wrapped.
                if (e1.HResult == unchecked((int)0x80070490))
                {
                    return string.Empty;
                }
                else
                {
                    throw new ShellSupportException(string.Format(Resources.ShellItem2.GetStringException, identifier, pid, e1.Message), e1);
                }
            }
        }

        /// <summary>
        /// Reads an unsigned 64-bit property; a missing property yields 0.
        /// </summary>
        private ulong GetUInt64(Guid identifier, uint pid)
        {
            try
            {
                // This start value is overwritten by the call; on failure the catch returns or
                // throws before it can be used.
                ulong value = ulong.MaxValue;
                PROPERTYKEY propertyKey = new PROPERTYKEY(identifier, pid);

                nativeShellItem.GetUInt64(ref propertyKey, out value);
                return value;
            }
            catch (COMException e1)
            {
                if (e1.HResult == unchecked((int)0x80070490))
                {
                    return 0;
                }
                else
                {
                    throw new ShellSupportException(string.Format(Resources.ShellItem2.GetUInt64Exception, identifier, pid, e1.Message), e1);
                }
            }
        }

        /// <summary>
        /// Disposes the ShellItem2 instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes the ShellItem2 instance.
        /// </summary>
        /// <param name="disposing">Flags whether the instance should dispose.</param>
        protected virtual void Dispose(bool disposing)
        {
            // Order matters only in that each resource is released once and then cleared, so a
            // second Dispose call does nothing for the ID list and the COM object.
            if (_Parent != null)
            {
                _Parent.Dispose();
            }

            if (_Pidl != IntPtr.Zero)
            {
                Marshal.FreeCoTaskMem(_Pidl);
                _Pidl = IntPtr.Zero;
            }

            if (nativeShellItem != null)
            {
                Marshal.ReleaseComObject(nativeShellItem);
                nativeShellItem = null;
            }
        }
    }
}
