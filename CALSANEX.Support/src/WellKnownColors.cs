/*
 * Three fixed colors shared as static fields; the three-argument FromArgb makes each one fully
 * opaque.
 */
namespace CALSANEX.Support
{
	using System.Drawing;

	public static class WellKnownColors
	{
		public static Color CalsanexBlue = Color.FromArgb(43, 87, 154);
		public static Color CalsanexHighlightBlue = Color.FromArgb(0, 116, 205);
		public static Color CalsanexRed = Color.FromArgb(183, 0, 0);
	}
}
