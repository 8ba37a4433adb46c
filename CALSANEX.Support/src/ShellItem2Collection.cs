using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace CALSANEX.Support
{
    /// <summary>
    /// The shell items of a "Shell IDList Array" (the CIDA the shell puts on the clipboard or in a drag); disposing the
    /// collection disposes its items.
    /// </summary>
    public class ShellItem2Collection : Collection<ShellItem2>, IDisposable
    {
        public ShellItem2Collection() : base(new List<ShellItem2>()) { }

        /// <summary>
        /// Reads a CIDA: a count, then count + 1 offsets; the first offset points at the parent folder's ID list, the
        /// others at the items' ID lists relative to it.
        /// </summary>
        public static ShellItem2Collection FromIDListArray(byte[] value)
        {
            ShellItem2Collection items = new ShellItem2Collection();
            GCHandle handle = GCHandle.Alloc(value, GCHandleType.Pinned);
            try
            {
                IntPtr data = handle.AddrOfPinnedObject();
                int count = BitConverter.ToInt32(value, 0);
                IntPtr parent = data + BitConverter.ToInt32(value, 4);
                for (int i = 1; i <= count; i++)
                {
                    IntPtr pidl = ShellItem2.ILCombine(parent, data + BitConverter.ToInt32(value, 4 + 4 * i));
                    try
                    {
                        items.Add(new ShellItem2(pidl));
                    }
                    finally
                    {
                        Marshal.FreeCoTaskMem(pidl);
                    }
                }
            }
            catch
            {
                items.Dispose();
                throw;
            }
            finally
            {
                handle.Free();
            }
            return items;
        }

        public void Dispose()
        {
            foreach (ShellItem2 item in this) item.Dispose();
            Clear();
        }
    }
}
