/*
 * COM interface exposing a value as two signed 32-bit halves, HighPart and LowPart, each read and
 * written through its own dispatch ID.
 */
namespace ActiveDs
{
    /// <summary>
    /// ComImport with InternalCall accessors means the runtime forwards every get and set to the
    /// COM object; TypeIdentifier lets the runtime treat same-GUID declarations elsewhere as this
    /// type.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("9068270B-0939-11D1-8BE1-00C04FD8D503")]
    [System.Runtime.InteropServices.TypeIdentifier]
    public interface IADsLargeInteger
    {
        [System.Runtime.InteropServices.DispId(2)]
        int HighPart
        {
            [System.Runtime.InteropServices.DispId(2)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(2)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Rebuilding the 64-bit value needs (uint)LowPart: HighPart 1 and LowPart -1 give
        /// 8589934591.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        int LowPart
        {
            [System.Runtime.InteropServices.DispId(3)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispId(3)]
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
    }
}
