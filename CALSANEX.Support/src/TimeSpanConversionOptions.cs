/*
 * Bit flags that combine; None, being zero, selects neither option.
 */
namespace CALSANEX.Support
{
	using System;

	[Flags]
	public enum TimeSpanConversionOptions
	{
		None = 0,
		ShowMilliseconds = 1,
		RoundDays = 2
	}
}
