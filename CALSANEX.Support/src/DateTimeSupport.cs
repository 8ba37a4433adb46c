/*
 * Static date helpers: a time-of-day check, comparisons against today's local date, JavaScript
 * epoch milliseconds, null-tolerant parsing and day counting.
 */
using System;
using CALSANEX.Support.Resources;

namespace CALSANEX.Support
{
 public class DateTimeSupport
 {
  #region Static Methods

  public static bool HasTime ( DateTime value )
  {
   // Milliseconds are ignored, so 00:00:00.500 counts as having no time.
   if ( value.Hour == 0 & value.Minute == 0 & value.Second == 0 ) return false;
   return true;
  }

  public static bool IsToday ( DateTime value )
  {
   return DateTime.Today.Equals ( value.Date );
  }

  public static bool IsYesterday ( DateTime value )
  {
   DateTime yesterday = DateTime.Today.AddDays ( -1 );
   return yesterday.Equals ( value.Date );
  }

  public static long ToJavaScriptValue ( DateTime value )
  {
   DateTime universalTime = value.ToUniversalTime();
   DateTime javaScriptStartTime = new DateTime ( 1970, 1, 1, 0, 0, 0, DateTimeKind.Utc );
   // Counts milliseconds since 1970-01-01 UTC after converting to UTC, so 1970-01-02 00:00 UTC
   // gives 86400000.
   return Convert.ToInt64 ( ( universalTime.Ticks - javaScriptStartTime.Ticks ) / TimeSpan.TicksPerMillisecond );
  }

  public static int ConvertMillisecondsToSeconds ( int milliseconds )
  {
   TimeSpan value = new TimeSpan ( 0, 0, 0, 0, milliseconds );
   // Convert.ToInt32 rounds to the nearest even value: 1500 ms and 2500 ms both give 2.
   return Convert.ToInt32 ( value.TotalSeconds );
  }

  #endregion

  public static DateTime Parse ( string value )
  {
   // Null gives MinValue, while invalid text makes DateTime.Parse throw.
   if ( value == null ) return DateTime.MinValue ;
   return DateTime.Parse ( value ) ;
  }

  public static int DaysUntil ( DateTime value )
  {
   // Whole-day difference ignoring time of day; past dates give negative counts.
   TimeSpan span = value.Date - DateTime.Now.Date ;
   return Convert.ToInt32 ( span.TotalDays ) ;
  }
 }
}
