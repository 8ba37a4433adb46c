/*
 * Holds a rectangle's four edges as 32-bit integers for native interop.
 */
using System.Runtime.InteropServices;
using System.Security;

namespace CALSANEX.Support
{
	/// <summary>
	/// Sequential layout keeps the declared field order: left, top, right, bottom.
	/// </summary>
	[StructLayout( LayoutKind.Sequential )]
	public struct RECT
	{
		public int left;
		public int top;
		public int right;
		public int bottom;
	}
}
