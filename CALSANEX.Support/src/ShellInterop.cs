namespace CALSANEX.Support
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Names a shell property: its format identifier and its property identifier.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct PROPERTYKEY
    {
        public Guid fmtid;
        public uint pid;

        public PROPERTYKEY(Guid fmtid, uint pid)
        {
            this.fmtid = fmtid;
            this.pid = pid;
        }
    }

    /// <summary>
    /// A shell property value, as IShellItem2.GetProperty fills it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class PROPVARIANT
    {
        public ushort vt;
        public ushort wReserved1;
        public ushort wReserved2;
        public ushort wReserved3;
        public IntPtr p;
        public int p2;
    }

    /// <summary>
    /// Shell item attributes.
    /// </summary>
    [Flags]
    public enum SFGAO : uint
    {
        LINK = 0x00010000
    }

    /// <summary>
    /// The forms of a shell item's display name.
    /// </summary>
    public enum SIGDN : uint
    {
        NORMALDISPLAY = 0,
        DESKTOPABSOLUTEPARSING = 0x80028000
    }

    /// <summary>
    /// The drawing parameters passed to IImageList.Draw.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct IMAGELISTDRAWPARAMS
    {
        public int cbSize;
        public IntPtr himl;
        public int i;
        public IntPtr hdcDst;
        public int x;
        public int y;
        public int cx;
        public int cy;
        public int xBitmap;
        public int yBitmap;
        public int rgbBk;
        public int rgbFg;
        public int fStyle;
        public int dwRop;
        public int fState;
        public int Frame;
        public int crEffect;
    }

    /// <summary>
    /// Checks the result of native calls.
    /// </summary>
    public static class NativeSupport
    {
        /// <summary>
        /// Throws the exception that matches a failed HRESULT; success codes pass.
        /// </summary>
        public static void ValidateReturnValue(int hresult)
        {
            if (hresult < 0) Marshal.ThrowExceptionForHR(hresult);
        }
    }
}
