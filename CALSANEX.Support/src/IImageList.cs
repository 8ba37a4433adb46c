/*
 * Managed binding of the native image-list COM interface, located by its IID and called through an
 * IUnknown-based vtable. Every method carries PreserveSig, so it returns the raw HRESULT as an
 * int, S_OK being 0, and failure codes are not turned into exceptions; callers must test it.
 * Values come back through ref parameters, which pass the caller's variable by address and
 * overwrite it, while the RECT, POINT, IMAGEINFO and IMAGELISTDRAWPARAMS structs carry larger
 * data.
 */
namespace CALSANEX.Support
{
    /// <summary>
    /// With InterfaceIsIUnknown no IDispatch slots precede these methods, so declaration order is
    /// the vtable order; inserting, removing or reordering a method would make calls land on the
    /// wrong native slot.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("46EB5926-582E-4017-9FDF-E8998DAA0950")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IImageList
    {
        /// <summary>
        /// pi receives the index given to the new image.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int Add(System.IntPtr hbmImage, System.IntPtr hbmMask, ref int pi);
        /// <summary>
        /// Passing -1 as i appends the icon instead of replacing one; pi then receives the new
        /// index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int ReplaceIcon(int i, System.IntPtr hicon, ref int pi);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int SetOverlayImage(int iImage, int iOverlay);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int Replace(int i, System.IntPtr hbmImage, System.IntPtr hbmMask);
        /// <summary>
        /// crMask is a packed color; pixels of that color form the mask.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int AddMasked(System.IntPtr hbmImage, int crMask, ref int pi);
        /// <summary>
        /// ref hands the native method a pointer to the caller's draw parameters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int Draw(ref CALSANEX.Support.IMAGELISTDRAWPARAMS pimldp);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int Remove(int i);
        /// <summary>
        /// picon receives a new icon handle that the caller must destroy.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int GetIcon(int i, int flags, ref System.IntPtr picon);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int GetImageInfo(int i, ref CALSANEX.Support.IMAGEINFO pImageInfo);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int Copy(int iDst, CALSANEX.Support.IImageList punkSrc, int iSrc, int uFlags);
        /// <summary>
        /// ppv receives a raw interface pointer for riid; the caller must wrap it, for example with
        /// Marshal.GetObjectForIUnknown, and release it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int Merge(int i1, CALSANEX.Support.IImageList punk2, int i2, int dx, int dy, ref System.Guid riid, ref System.IntPtr ppv);
        /// <summary>
        /// Same ownership as Merge: the returned pointer must be released by the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int Clone(ref System.Guid riid, ref System.IntPtr ppv);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int GetImageRect(int i, ref CALSANEX.Support.RECT prc);
        /// <summary>
        /// Both sizes are outputs, in pixels.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int GetIconSize(ref int cx, ref int cy);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int SetIconSize(int cx, int cy);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int GetImageCount(ref int pi);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int SetImageCount(int uNewCount);
        /// <summary>
        /// pclr receives the background color that was in effect before the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int SetBkColor(int clrBk, ref int pclr);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int GetBkColor(ref int pclr);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int BeginDrag(int iTrack, int dxHotspot, int dyHotspot);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int EndDrag();
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int DragEnter(System.IntPtr hwndLock, int x, int y);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int DragLeave(System.IntPtr hwndLock);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int DragMove(int x, int y);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int SetDragCursorImage(ref CALSANEX.Support.IImageList punk, int iDrag, int dxHotspot, int dyHotspot);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int DragShowNolock(int fShow);
        /// <summary>
        /// The two POINT values and the pointer in ppv are all outputs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int GetDragImage(ref CALSANEX.Support.POINT ppt, ref CALSANEX.Support.POINT pptHotspot, ref System.Guid riid, ref System.IntPtr ppv);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int GetItemFlags(int i, ref int dwFlags);
        /// <summary>
        /// piIndex receives the image index registered for overlay iOverlay.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int GetOverlayImage(int iOverlay, ref int piIndex);
    }
}
