/*
 * Reads typed column values from a SqlDataReader by column name. Null or DBNull becomes a fixed
 * default per type: null, false, 0, an empty string, DateTime.MinValue or Guid.Empty. A value of
 * any other CLR type is rejected with InvalidCastException. Every failure, including an unknown
 * column name, is rethrown as DataReaderSupportException carrying the column name, and
 * ConvertDateTime maps MinValue back to DBNull.Value.
 */
using System;
using System.Data.SqlClient ;

using CALSANEX.Support.Resources;

namespace CALSANEX.Support
{
 public static class DataReaderSupport
 {
  #region Public Methods

  public static byte [] GetBinary ( SqlDataReader reader, string propertyName )
  {
   try
   {
    // Each check reads the column again through the indexer; a null or DBNull column gives null
    // rather than an empty array.
    if ( reader [ propertyName ] == null || reader [ propertyName ] == DBNull.Value ) return null ;
    // Only an exact byte[] is accepted; no conversion from other types is tried.
    if ( reader [ propertyName ] is byte [] == false ) throw new InvalidCastException ( string.Format ( Resources.DataReaderSupport.InvalidCastException, reader [ propertyName ].GetType().Name ) );
    return ( byte [] ) reader [ propertyName ] ;
   }
   catch ( Exception exception )
   {
    throw new DataReaderSupportException ( string.Format ( Resources.DataReaderSupport.GetBinaryException, propertyName, exception.Message ), exception ) ;
   }
  }

  public static bool GetBoolean ( SqlDataReader reader, string propertyName )
  {
   try
   {
    // A missing value reads as false, so a NULL bit column cannot be told apart from a stored
    // false.
    if ( reader [ propertyName ] == null || reader [ propertyName ] == DBNull.Value ) return false ;
    if ( reader [ propertyName ] is bool == false ) throw new InvalidCastException ( string.Format ( Resources.DataReaderSupport.InvalidCastException, reader [ propertyName ].GetType().Name ) );
    return ( bool ) reader [ propertyName ] ;
   }
   catch ( Exception exception )
   {
    throw new DataReaderSupportException ( string.Format ( Resources.DataReaderSupport.GetBooleanException, propertyName, exception.Message ), exception ) ;
   }
  }

  public static decimal GetDecimal ( SqlDataReader reader, string propertyName )
  {
   try
   {
    if ( reader [ propertyName ] == null || reader [ propertyName ] == DBNull.Value ) return 0 ;
    // Requires an exact decimal, so float or int columns are rejected rather than converted.
    if ( reader [ propertyName ] is decimal == false ) throw new InvalidCastException ( string.Format ( Resources.DataReaderSupport.InvalidCastException, reader [ propertyName ].GetType().Name ) );
    return ( decimal ) reader [ propertyName ] ;
   }
   catch ( Exception exception )
   {
    throw new DataReaderSupportException ( string.Format ( Resources.DataReaderSupport.GetDecimalException, propertyName, exception.Message ), exception ) ;
   }
  }

  public static string GetString ( SqlDataReader reader, string propertyName )
  {
   try
   {
    if ( reader [ propertyName ] == null || reader [ propertyName ] == DBNull.Value ) return string.Empty ;
    if ( reader [ propertyName ] is string == false ) throw new InvalidCastException ( string.Format ( Resources.DataReaderSupport.InvalidCastException, reader [ propertyName ].GetType().Name ) );
    // Non-null strings pass through StringSupport.CleanString before being returned; NULL gives an
    // empty string.
    return StringSupport.CleanString ( ( string ) reader [ propertyName ] ) ;
   }
   catch ( Exception exception )
   {
    throw new DataReaderSupportException ( string.Format ( Resources.DataReaderSupport.GetStringException, propertyName, exception.Message ), exception ) ;
   }
  }

  public static DateTime GetDateTime ( SqlDataReader reader, string propertyName )
  {
   try
   {
    // NULL maps to DateTime.MinValue, the same value ConvertDateTime turns back into DBNull.Value.
    if ( reader [ propertyName ] == null || reader [ propertyName ] == DBNull.Value ) return DateTime.MinValue ;
    if ( reader [ propertyName ] is DateTime == false ) throw new InvalidCastException ( string.Format ( Resources.DataReaderSupport.InvalidCastException, reader [ propertyName ].GetType().Name ) );
    return ( DateTime ) reader [ propertyName ] ;
   }
   catch ( Exception exception )
   {
    throw new DataReaderSupportException ( string.Format ( Resources.DataReaderSupport.GetDateTimeException, propertyName, exception.Message ), exception ) ;
   }
  }

  public static Guid GetGuid ( SqlDataReader reader, string propertyName )
  {
   try
   {
    // NULL gives Guid.Empty, so it cannot be told apart from a stored empty GUID.
    if ( reader [ propertyName ] == null || reader [ propertyName ] == DBNull.Value ) return Guid.Empty ;
    if ( reader [ propertyName ] is Guid == false ) throw new InvalidCastException ( string.Format ( Resources.DataReaderSupport.InvalidCastException, reader [ propertyName ].GetType().Name ) );
    return ( Guid ) reader [ propertyName ] ;
   }
   catch ( Exception exception )
   {
    throw new DataReaderSupportException ( string.Format ( Resources.DataReaderSupport.GetGuidException, propertyName, exception.Message ), exception ) ;
   }
  }

  public static Int32 GetInteger ( SqlDataReader reader, string propertyName )
  {
   try
   {
    if ( reader [ propertyName ] == null || reader [ propertyName ] == DBNull.Value ) return 0 ;
    // Only a boxed Int32 is accepted, so smallint, tinyint and bigint columns fail here.
    if ( reader [ propertyName ] is Int32 == false ) throw new InvalidCastException ( string.Format ( Resources.DataReaderSupport.InvalidCastException, reader [ propertyName ].GetType().Name ) );
    return ( Int32 ) reader [ propertyName ] ;
   }
   catch ( Exception exception )
   {
    throw new DataReaderSupportException ( string.Format ( Resources.DataReaderSupport.GetIntegerException, propertyName, exception.Message ), exception ) ;
   }
  }

  public static Int64 GetInt64 ( SqlDataReader reader, string propertyName )
  {
   try
   {
    if ( reader [ propertyName ] == null || reader [ propertyName ] == DBNull.Value ) return 0 ;
    // Accepts both Int32 and Int64, so int and bigint columns can be read through one method; an
    // Int32 is widened.
    if ( reader [ propertyName ] is Int32 == false && reader [ propertyName ] is Int64 == false ) throw new InvalidCastException ( string.Format ( Resources.DataReaderSupport.InvalidCastException, reader [ propertyName ].GetType().Name ) );
    if ( reader [ propertyName ] is Int32 ) return Convert.ToInt64 ( ( Int32 ) reader [ propertyName ] ) ;
    return ( Int64 ) reader [ propertyName ] ;
   }
   catch ( Exception exception )
   {
    throw new DataReaderSupportException ( string.Format ( Resources.DataReaderSupport.GetInt64Exception, propertyName, exception.Message ), exception ) ;
   }
  }

  public static object ConvertDateTime ( DateTime value )
  {
   // Inverse of GetDateTime's default: MinValue becomes DBNull.Value, and any other value is
   // returned boxed.
   if (value != DateTime.MinValue) return value;
   return DBNull.Value;
  }

  #endregion
 }
}
