using System;
using System.Collections.ObjectModel;

namespace CALSANEX.Support
{
    /// <summary>
    /// Simple helper methods for numeric operations
    /// </summary>
    public class NumericSupport
    {
        /// <summary>
        /// Gets a value indicating whether X is divisible by Y
        /// </summary>
        /// <remarks>TRUE if X MOD Y = 0, FALSE otherwise</remarks>
        public static bool IsDivisble(int x, int y)
        {
            // y of zero throws DivideByZeroException.
            return x % y == 0;
        }


        /// <summary>
        /// Returns value MOD 2 = 0
        /// </summary>
        public static bool IsEven(int value)
        {
            // Works for negatives too: -3 % 2 is -1, which is not zero, so the odd check uses !=
            // 0.
            return value % 2 == 0;
        }


        /// <summary>
        /// Returns value MOD 2 != 0
        /// </summary>
        public static bool IsOdd(int value)
        {
            return value % 2 != 0;
        }


        /// <summary>
        /// Ensures that a value is positive.
        /// </summary>
        public static int EnsurePositive(int value)
        {
            if (value >= 0)
            {
                return value;
            }
            // Two's complement negation; int.MinValue has no positive counterpart and comes back
            // unchanged.
            return ~value + 1;
        }


        /// <summary>
        /// Given a signed integer, returns an unsigned integer with the same bits
        /// </summary>
        public static UInt32 ConvertSignedInteger(int value)
        {
            // Reinterprets the bits, so -1 becomes 4294967295.
            return BitConverter.ToUInt32(BitConverter.GetBytes(value), 0);
        }


        /// <summary>
        /// Given a signed integer, returns an unsigned integer with the same bits
        /// </summary>
        public static UInt64 ConvertSignedInteger(long value)
        {
            return BitConverter.ToUInt64(BitConverter.GetBytes(value), 0);
        }


        /// <summary>
        /// Returns a double given a Nullable(Of Double) (eg: allows adding numbers from a nullable and entity framework without error)
        /// </summary>
        public static double ConvertToDouble(double? value)
        {
            return ConvertToDouble(value, 0);
        }


        /// <summary>
        /// Returns a double given a Nullable(Of Double) (eg: allows adding numbers from a nullable and entity framework without error)
        /// </summary>
        public static double ConvertToDouble(double? value, double defaultValue)
        {
            if (value == null) return defaultValue;
            return (double)value;
        }


        /// <summary>
        /// Returns a int given a Nullable(Of Int32) (eg: allows adding numbers from a nullable and entity framework without error)
        /// </summary>
        public static int ConvertToInt32(int? value)
        {
            return ConvertToInt32(value, 0);
        }


        /// <summary>
        /// Returns an int given a Nullable(Of Int32) (eg: allows adding numbers from a nullable and entity framework without error)
        /// </summary>
        public static int ConvertToInt32(int? value, int defaultValue)
        {
            if (value == null) return defaultValue;
            return (int)value;
        }


        /// <summary>
        /// Returns a long given a Nullable(Of Int64)
        /// </summary>
        public static long ConvertToInt64(long? value)
        {
            return ConvertToInt64(value, 0);
        }


        /// <summary>
        /// Returns a long given a Nullable(Of Int64), or <em>defaultValue</em> when it has no value
        /// </summary>
        public static long ConvertToInt64(long? value, long defaultValue)
        {
            if (value == null) return defaultValue;
            return (long)value;
        }



        /// <summary>
        /// Given value, calculates the percentage of <em>total</em>, rounding down.
        /// </summary>
        /// <example>
        /// This sets <em>percentage</em> to 50
        /// <code>
        /// int percentage = NumericSupport.GetPercentage(5, 10);
        /// </code>
        /// </example>
        public static int GetPercentage(int value, int total)
        {
            return GetPercentage(value, total, NumericSupportRoundingMethod.RoundDown);
        }


        /// <summary>
        /// Given value, calculates the percentage of <em>total</em> using the given rounding method.
        /// </summary>
        /// <example>
        /// This sets <em>percentage</em> to 50
        /// <code>
        /// int percentage = NumericSupport.GetPercentage(5, 10, <see cref="NumericSupportRoundingMethod.Round"/>);
        /// </code>
        /// </example>
        public static int GetPercentage(int value, int total, NumericSupportRoundingMethod rounding)
        {
            // Returns 0 for a zero value before dividing, so GetPercentage(0, 0) gives 0 rather
            // than NaN.
            if (value == 0) return 0;
            // Using 100d makes the multiplication and division floating point, so large values
            // do not overflow.
            var raw = (100d * value) / (total);
            if (rounding == NumericSupportRoundingMethod.RoundUp)
            {
                // A nonzero value over a zero total gives infinity, and the cast to int then
                // yields an unspecified result.
                return (Int32)Math.Ceiling(raw);
            }
            else if (rounding == NumericSupportRoundingMethod.RoundDown)
            {
                return (Int32)Math.Floor(raw);
            }
            else
            {
                // Math.Round uses banker's rounding, so 2.5 becomes 2.
                return (Int32)Math.Round(raw);
            }
        }



        /// <summary>
        /// Given a value, calculates the value that is the percentage of the value given
        /// </summary>
        /// <example>
        /// This sets <em>percentageValue</em> to 5
        /// <code>
        /// int percentageValue = NumericSupport.GetPercentageOf(10, 50);
        /// </code>
        /// </example>
        public static int GetPercentageOf(int value, int percentage)
        {
            return GetPercentageOf(value, percentage, NumericSupportRoundingMethod.Round);
        }


        /// <summary>
        /// Given a value, calculates the value that is the percentage of the value given
        /// </summary>
        /// <example>
        /// This sets <em>percentageValue</em> to 5
        /// <code>
        /// int percentageValue = NumericSupport.GetPercentageOf(10, 50, <see cref="NumericSupportRoundingMethod.RoundUp"/>);
        /// </code>
        /// </example>
        public static int GetPercentageOf(int value, int percentage, NumericSupportRoundingMethod rounding)
        {
            if (value == 0 || percentage == 0) return 0;
            // Example: value 10 at 50 percent gives 0.1 * 50 = 5.
            var raw = (value / 100d) * (percentage);
            if (rounding == NumericSupportRoundingMethod.RoundUp)
            {
                return (Int32)Math.Ceiling(raw);
            }
            else if (rounding == NumericSupportRoundingMethod.RoundDown)
            {
                return (Int32)Math.Floor(raw);
            }
            else
            {
                return (Int32)Math.Round(raw);
            }
        }
        
        /// <summary>
        /// Gets the sum of all values in the given collection.
        /// </summary>
        public static int GetTotal(Collection<int> values)
        {
            int total = 0;
            foreach (int value in values)
            {
                // The sum is unchecked and wraps on overflow; a null collection throws.
                total += value;
            }
            return total;
        }


        /// <summary>
        /// Gets the decimal part of a decimal value
        /// </summary>
        public static decimal GetDecimalPart(decimal value)
        {
            // Keeps the sign, so -1.25 gives -0.25.
            return value - Decimal.Truncate(value);
        }


        /// <summary>
        /// Gets the number part of a decimal value
        /// </summary>
        public static int GetNumericPart(decimal value)
        {
            // Throws OverflowException when the whole part is outside the int range.
            return Convert.ToInt32(Decimal.Truncate(value));
        }
    }
}
