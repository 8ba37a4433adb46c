using System;
using System.Collections.Generic;

namespace CALSANEX.Support
{
	/// <summary>
	/// Writes durations in words.
	/// </summary>
	public static class TimeSpanSupport
	{
		/// <summary>
		/// Returns the duration in words, such as "1 day, 2 hours, 30 minutes"; zero is "0 seconds".
		/// </summary>
		public static string ConvertToString(TimeSpan value)
		{
			List<string> parts = new List<string>();
			AddPart(parts, value.Days, "day");
			AddPart(parts, value.Hours, "hour");
			AddPart(parts, value.Minutes, "minute");
			AddPart(parts, value.Seconds, "second");
			if (parts.Count == 0) return "0 seconds";
			return string.Join(", ", parts.ToArray());
		}

		private static void AddPart(List<string> parts, int count, string unit)
		{
			count = Math.Abs(count);
			if (count == 0) return;
			parts.Add(string.Format("{0} {1}{2}", count, unit, count == 1 ? string.Empty : "s"));
		}
	}
}
