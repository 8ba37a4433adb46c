/*
 * Reads one column of the reader's current row by name, so callers advance the reader with Read
 * before calling any Get method. Each reader looks the value up, returns a fixed default on
 * DBNull, checks that the boxed value has exactly the expected runtime type, and only then unboxes
 * it. Anything that goes wrong on the way, from an unknown column name to a type mismatch, leaves
 * through the catch as DatabaseSupportException with the original exception kept as
 * InnerException. ConvertDateTime goes the other way, preparing a DateTime for a parameter value.
 */
namespace CALSANEX.XIA.Support
{
    using System;
    using System.Data.SqlClient;
    using System.Globalization;
    using CALSANEX.Support;

    /// <summary>
    /// Typed column readers that map NULL to a default value and rethrow every failure as
    /// DatabaseSupportException naming the column.
    /// </summary>
    public class DatabaseSupport
    {
        /// <summary>
        /// NULL comes back as a null reference rather than an empty array, so callers must test the
        /// result before reading its Length.
        /// </summary>
        public static byte[] GetBinary(SqlDataReader reader, string propertyName)
        {
            // The indexer is evaluated again on every access in this block, and an exception from
            // any of those lookups falls to the catch below.
            try
            {
                // A missing column makes the indexer throw, so it does not reach the null branch;
                // the null test covers only DBNull.
                if ((reader[propertyName] == null) || (reader[propertyName] == DBNull.Value))
                {
                    return null;
                }

                // No conversion is attempted: the stored type must match exactly, so a tinyint
                // read through GetInteger throws.
                if ((reader[propertyName] is byte[]) == false)
                {
                    // The message carries the runtime type actually found, for example "String"
                    // when a text column is read as binary.
                    throw new InvalidCastException(string.Format(CultureInfo.InvariantCulture, CALSANEX.XIA.Support.Resources.DatabaseSupport.InvalidCastException, reader[propertyName].GetType().Name));
                }

                return (byte[])reader[propertyName];
            }
            catch (Exception ex)
            {
                // The InvalidCastException thrown just above is caught here too, so callers only
                // ever see DatabaseSupportException from this method.
                throw new DatabaseSupportException(string.Format(CultureInfo.InvariantCulture, CALSANEX.XIA.Support.Resources.DatabaseSupport.GetBinaryException, propertyName, ex.Message), ex);
            }
        }

        public static bool GetBoolean(SqlDataReader reader, string propertyName)
        {
            try
            {
                if ((reader[propertyName] == null) || (reader[propertyName] == DBNull.Value))
                {
                    // NULL reads as false, so a null value cannot be told apart from a stored
                    // false.
                    return false;
                }

                // A bit column unboxes as bool; an integer column holding 0 or 1 fails this test
                // instead of being converted.
                if ((reader[propertyName] is bool) == false)
                {
                    throw new InvalidCastException(string.Format(CultureInfo.InvariantCulture, CALSANEX.XIA.Support.Resources.DatabaseSupport.InvalidCastException, reader[propertyName].GetType().Name));
                }

                return (bool)reader[propertyName];
            }
            catch (Exception ex)
            {
                throw new DatabaseSupportException(string.Format(CultureInfo.InvariantCulture, CALSANEX.XIA.Support.Resources.DatabaseSupport.GetBooleanException, propertyName, ex.Message), ex);
            }
        }

        public static decimal GetDecimal(SqlDataReader reader, string propertyName)
        {
            try
            {
                if ((reader[propertyName] == null) || (reader[propertyName] == DBNull.Value))
                {
                    // NULL reads as zero, the same as a stored 0.
                    return decimal.Zero;
                }

                // A SQL float column comes back as double and is rejected here, while decimal,
                // numeric and money columns pass.
                if ((reader[propertyName] is decimal) == false)
                {
                    throw new InvalidCastException(string.Format(CultureInfo.InvariantCulture, CALSANEX.XIA.Support.Resources.DatabaseSupport.InvalidCastException, reader[propertyName].GetType().Name));
                }

                return (decimal)reader[propertyName];
            }
            catch (Exception ex)
            {
                throw new DatabaseSupportException(string.Format(CultureInfo.InvariantCulture, CALSANEX.XIA.Support.Resources.DatabaseSupport.GetDecimalException, propertyName, ex.Message), ex);
            }
        }

        public static string GetString(SqlDataReader reader, string propertyName)
        {
            try
            {
                if ((reader[propertyName] == null) || (reader[propertyName] == DBNull.Value))
                {
                    // NULL reads as an empty string; non-null values pass through CleanString
                    // first.
                    return string.Empty;
                }

                // Only character columns pass; a uniqueidentifier or numeric column is rejected,
                // not turned into text.
                if ((reader[propertyName] is string) == false)
                {
                    throw new InvalidCastException(string.Format(CultureInfo.InvariantCulture, CALSANEX.XIA.Support.Resources.DatabaseSupport.InvalidCastException, reader[propertyName].GetType().Name));
                }

                // Because NULL also yields string.Empty, an empty result cannot be told apart from
                // a stored empty string.
                return StringSupport.CleanString((string)reader[propertyName]);
            }
            catch (Exception ex)
            {
                throw new DatabaseSupportException(string.Format(CultureInfo.InvariantCulture, CALSANEX.XIA.Support.Resources.DatabaseSupport.GetStringException, propertyName, ex.Message), ex);
            }
        }

        public static DateTime GetDateTime(SqlDataReader reader, string propertyName)
        {
            try
            {
                if ((reader[propertyName] == null) || (reader[propertyName] == DBNull.Value))
                {
                    // NULL maps to MinValue, and ConvertDateTime turns MinValue back into DBNull
                    // when writing, so the two round-trip.
                    return DateTime.MinValue;
                }

                // A datetimeoffset column comes back as DateTimeOffset and fails this test; a
                // datetime2 column holding its lowest value reads the same as NULL.
                if ((reader[propertyName] is DateTime) == false)
                {
                    throw new InvalidCastException(string.Format(CultureInfo.InvariantCulture, CALSANEX.XIA.Support.Resources.DatabaseSupport.InvalidCastException, reader[propertyName].GetType().Name));
                }

                return (DateTime)reader[propertyName];
            }
            catch (Exception ex)
            {
                throw new DatabaseSupportException(string.Format(CultureInfo.InvariantCulture, CALSANEX.XIA.Support.Resources.DatabaseSupport.GetDateTimeException, propertyName, ex.Message), ex);
            }
        }

        public static Guid GetGuid(SqlDataReader reader, string propertyName)
        {
            try
            {
                if ((reader[propertyName] == null) || (reader[propertyName] == DBNull.Value))
                {
                    // NULL reads as Guid.Empty.
                    return Guid.Empty;
                }

                // An uniqueidentifier column unboxes as Guid; a string holding a GUID in text form
                // is rejected rather than parsed.
                if ((reader[propertyName] is Guid) == false)
                {
                    throw new InvalidCastException(string.Format(CultureInfo.InvariantCulture, CALSANEX.XIA.Support.Resources.DatabaseSupport.InvalidCastException, reader[propertyName].GetType().Name));
                }

                return (Guid)reader[propertyName];
            }
            catch (Exception ex)
            {
                throw new DatabaseSupportException(string.Format(CultureInfo.InvariantCulture, CALSANEX.XIA.Support.Resources.DatabaseSupport.GetGuidException, propertyName, ex.Message), ex);
            }
        }

        public static int GetInteger(SqlDataReader reader, string propertyName)
        {
            try
            {
                if ((reader[propertyName] == null) || (reader[propertyName] == DBNull.Value))
                {
                    // NULL reads as 0, the same as a stored 0.
                    return 0;
                }

                // smallint comes back as short and bigint as long, and both fail here; GetInt64 is
                // the reader that takes bigint.
                if ((reader[propertyName] is int) == false)
                {
                    throw new InvalidCastException(string.Format(CultureInfo.InvariantCulture, CALSANEX.XIA.Support.Resources.DatabaseSupport.InvalidCastException, reader[propertyName].GetType().Name));
                }

                return (int)reader[propertyName];
            }
            catch (Exception ex)
            {
                throw new DatabaseSupportException(string.Format(CultureInfo.InvariantCulture, CALSANEX.XIA.Support.Resources.DatabaseSupport.GetIntegerException, propertyName, ex.Message), ex);
            }
        }

        public static long GetInt64(SqlDataReader reader, string propertyName)
        {
            try
            {
                if ((reader[propertyName] == null) || (reader[propertyName] == DBNull.Value))
                {
                    // NULL reads as 0L, the same default GetInteger uses.
                    return 0;
                }

                // Accepts both int and bigint columns; an int value is widened, for example 7
                // becomes 7L.
                if ((reader[propertyName] is int) == false && (reader[propertyName] is long) == false)
                {
                    throw new InvalidCastException(string.Format(CultureInfo.InvariantCulture, CALSANEX.XIA.Support.Resources.DatabaseSupport.InvalidCastException, reader[propertyName].GetType().Name));
                }

                // This branch is needed because a boxed int can only be unboxed as int; casting it
                // straight to long would throw InvalidCastException.
                if ((reader[propertyName] is int))
                {
                    return Convert.ToInt64((int)reader[propertyName]);
                }

                // Only a boxed long reaches this line, since the test above already returned for
                // int and threw for every other type.
                return (long)reader[propertyName];
            }
            catch (Exception ex)
            {
                throw new DatabaseSupportException(string.Format(CultureInfo.InvariantCulture, CALSANEX.XIA.Support.Resources.DatabaseSupport.GetInt64Exception, propertyName, ex.Message), ex);
            }
        }

        /// <summary>
        /// The return type is object so that one method can hand back either DBNull.Value or the
        /// boxed DateTime, ready to assign as a parameter value.
        /// </summary>
        public static object ConvertDateTime(DateTime value)
        {
            // MinValue stands for "no date", the same sentinel GetDateTime returns for NULL.
            if (value == DateTime.MinValue)
            {
                return DBNull.Value;
            }

            // Every value other than MinValue passes through unchanged.
            return value;
        }
    }
}
