/*
 * Interop declarations for shell items: IMAGEINFO, the struct image-list queries fill, and the
 * IShellItem and IShellItem2 COM interfaces located by IID through IUnknown-based vtables. Results
 * come back through out parameters alongside an int return. IShellItem2 repeats the five
 * IShellItem methods with new ahead of its own, because COM interop builds a derived interface's
 * vtable only from the members it declares itself.
 */
namespace CALSANEX.Support
{
    /// <summary>
    /// Field order and sizes match the native IMAGEINFO that GetImageInfo fills; the two bitmap
    /// handles stay owned by the image list and must not be deleted.
    /// </summary>
    public struct IMAGEINFO
    {
        public System.IntPtr hbmImage;

        public System.IntPtr hbmMask;

        /// <summary>
        /// The two padding ints keep rcImage at the offset the native layout expects; removing them
        /// would misplace it.
        /// </summary>
        public int Unused1;

        public int Unused2;

        public RECT rcImage;
    }

    /// <summary>
    /// Declaration order after the IUnknown slots is the native vtable order, so members must not
    /// be reordered.
    /// </summary>
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.Guid("43826D1E-E718-42EE-BC55-A1E261C37BFE")]
    interface IShellItem
    {
        /// <summary>
        /// bhid picks the handler and riid the interface; ppv receives a raw pointer the caller
        /// must release.
        /// </summary>
        int BindToHandler(System.Runtime.InteropServices.ComTypes.IBindCtx pbc, [System.Runtime.InteropServices.In] ref System.Guid bhid, [System.Runtime.InteropServices.In] ref System.Guid riid, out System.IntPtr ppv);

        int GetParent(out CALSANEX.Support.IShellItem ppsi);

        /// <summary>
        /// The LPWStr out string is copied into a managed string, and the marshaller frees the
        /// native buffer with CoTaskMemFree.
        /// </summary>
        int GetDisplayName([System.Runtime.InteropServices.In] CALSANEX.Support.SIGDN sigdnName, [System.Runtime.InteropServices.Out][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] out string ppszName);

        int GetAttributes(CALSANEX.Support.SFGAO sfgaoMask, out CALSANEX.Support.SFGAO psfgaoAttribs);

        int Compare(CALSANEX.Support.IShellItem psi, uint hint, out int piOrder);
    }

    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.Guid("7E9FB0D3-919F-4307-AB2E-9B1860310C93")]
    interface IShellItem2 : IShellItem
    {
        /// <summary>
        /// These redeclarations fill the five inherited slots; dropping or reordering them would
        /// shift every IShellItem2 method.
        /// </summary>
        new int BindToHandler(System.Runtime.InteropServices.ComTypes.IBindCtx pbc, [System.Runtime.InteropServices.In] ref System.Guid bhid, [System.Runtime.InteropServices.In] ref System.Guid riid, out System.IntPtr ppv);

        new int GetParent(out CALSANEX.Support.IShellItem ppsi);

        new int GetDisplayName([System.Runtime.InteropServices.In] CALSANEX.Support.SIGDN sigdnName, [System.Runtime.InteropServices.Out][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] out string ppszName);

        new int GetAttributes(CALSANEX.Support.SFGAO sfgaoMask, out CALSANEX.Support.SFGAO psfgaoAttribs);

        new int Compare(CALSANEX.Support.IShellItem psi, uint hint, out int piOrder);

        int GetPropertyStore([System.Runtime.InteropServices.In] uint flags, [System.Runtime.InteropServices.In] ref System.Guid riid, out System.IntPtr ppv);

        int GetPropertyStoreWithCreateObject([System.Runtime.InteropServices.In] uint flags, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object punkCreateObject, [System.Runtime.InteropServices.In] ref System.Guid riid, out System.IntPtr ppv);

        int GetPropertyStoreForKeys([System.Runtime.InteropServices.In] ref System.IntPtr rgKeys, [System.Runtime.InteropServices.In] uint cKeys, [System.Runtime.InteropServices.In] uint flags, [System.Runtime.InteropServices.In] ref System.Guid riid, out System.IntPtr ppv);

        int GetPropertyDescriptionList([System.Runtime.InteropServices.In] ref PROPERTYKEY keyType, [System.Runtime.InteropServices.In] ref System.Guid riid, out System.IntPtr ppv);

        int Update([System.Runtime.InteropServices.In] System.Runtime.InteropServices.ComTypes.IBindCtx pbc);

        int GetProperty([System.Runtime.InteropServices.In] ref PROPERTYKEY key, [System.Runtime.InteropServices.Out] CALSANEX.Support.PROPVARIANT ppropvar);

        int GetCLSID([System.Runtime.InteropServices.In] ref PROPERTYKEY key, out System.Guid pclsid);

        int GetFileTime([System.Runtime.InteropServices.In] ref PROPERTYKEY key, out System.Runtime.InteropServices.ComTypes.FILETIME pft);

        int GetInt32([System.Runtime.InteropServices.In] ref PROPERTYKEY key, out int pi);

        int GetString([System.Runtime.InteropServices.In] ref PROPERTYKEY key, [System.Runtime.InteropServices.Out][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] out string ppsz);

        int GetUInt32([System.Runtime.InteropServices.In] ref PROPERTYKEY key, out uint pui);

        int GetUInt64([System.Runtime.InteropServices.In] ref PROPERTYKEY key, out ulong pull);

        /// <summary>
        /// Bool marshalling reads a 4-byte Win32 BOOL, any nonzero value becoming true.
        /// </summary>
        int GetBool([System.Runtime.InteropServices.In] ref PROPERTYKEY key, [System.Runtime.InteropServices.Out][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Bool)] out bool pf);
    }
}
