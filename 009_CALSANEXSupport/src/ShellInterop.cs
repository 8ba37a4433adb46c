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
        CANCOPY = 0x00000001,
        CANMOVE = 0x00000002,
        CANLINK = 0x00000004,
        LINK = 0x00010000,
        SHARE = 0x00020000,
        READONLY = 0x00040000,
        HIDDEN = 0x00080000,
        FILESYSANCESTOR = 0x10000000,
        FOLDER = 0x20000000,
        FILESYSTEM = 0x40000000
    }

    /// <summary>
    /// The forms of a shell item's display name.
    /// </summary>
    public enum SIGDN : uint
    {
        NORMALDISPLAY = 0,
        PARENTRELATIVEPARSING = 0x80018001,
        DESKTOPABSOLUTEPARSING = 0x80028000,
        PARENTRELATIVEEDITING = 0x80031001,
        DESKTOPABSOLUTEEDITING = 0x8004c000,
        FILESYSPATH = 0x80058000,
        URL = 0x80068000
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
