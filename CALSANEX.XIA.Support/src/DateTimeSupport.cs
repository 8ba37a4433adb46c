/*
 * Static helpers for local-calendar checks, Unix-epoch milliseconds, rounding milliseconds to
 * seconds, null-tolerant parsing and day counts.
 */
namespace CALSANEX.XIA.Support
{
    using System;

    public class DateTimeSupport
    {
        public static bool HasTime(DateTime value)
        {
            // Milliseconds are ignored, so 00:00:00.500 counts as having no time.
            if ((value.Hour == 0) & (value.Minute == 0) & (value.Second == 0))
            {
                return false;
            }

            return true;
        }

        public static bool IsToday(DateTime value)
        {
            return DateTime.Today.Equals(value.Date);
        }

        public static bool IsYesterday(DateTime value)
        {
            DateTime yesterday = DateTime.Today.AddDays(-1);
            return yesterday.Equals(value.Date);
        }

        public static long ToJavaScriptValue(DateTime value)
        {
            DateTime timestamp = value.ToUniversalTime();
            DateTime startDate = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

            // Ticks are 100 ns, so dividing by 10,000 gives milliseconds: one second past the
            // epoch is 10,000,000 ticks and returns 1000.
            return Convert.ToInt64((timestamp.Ticks - startDate.Ticks) / 10000);
        }

        public static int ConvertMillisecondsToSeconds(int milliseconds)
        {
            TimeSpan timespan = new TimeSpan(0, 0, 0, 0, milliseconds);

            // Convert.ToInt32 rounds half to even, so 1500 ms gives 2 and 2500 ms also gives 2.
            return Convert.ToInt32(timespan.TotalSeconds);
        }

        public static DateTime Parse(string value)
        {
            if (value == null)
            {
                // Only null maps to MinValue; an empty or malformed string makes DateTime.Parse
                // throw.
                return DateTime.MinValue;
            }

            return DateTime.Parse(value);
        }

        public static int DaysUntil(DateTime value)
        {
            // Compares dates only, ignoring time of day, so a past date gives a negative count.
            TimeSpan timeSpan = value.Date.Subtract(DateTime.Now.Date);

            return Convert.ToInt32(timeSpan.TotalDays);
        }
    }
}
