/*
 * Stateless static helpers for integer tests, sign and bit conversions, null-to-default
 * conversions, percentages and splitting a decimal into whole and fractional parts.
 */
using System;

namespace CALSANEX.XIA.Support;

public class NumericSupport {
    /// <summary>
    /// A y of 0 throws DivideByZeroException.
    /// </summary>
    public static bool IsDivisble(int x, int y) => x % y == 0;

    public static bool IsEven(int value) => value % 2 == 0;

    /// <summary>
    /// Tests for a non-zero remainder, so negative odd numbers count too: -3 % 2 is -1.
    /// </summary>
    public static bool IsOdd(int value) => value % 2 != 0;

    /// <summary>
    /// Two's-complement negation: -5 gives 4 + 1 = 5. In an unchecked context int.MinValue comes
    /// back unchanged.
    /// </summary>
    public static int EnsurePositive(int value) => value switch {
        >= 0 => value,
        _ => ~value + 1
    };

    /// <summary>
    /// Reinterprets the same bits, so -1 becomes 4294967295.
    /// </summary>
    public static uint ConvertSignedInteger(int value) => BitConverter.ToUInt32(BitConverter.GetBytes(value), 0);

    public static ulong ConvertSignedInteger(long value) => BitConverter.ToUInt64(BitConverter.GetBytes(value), 0);

    public static double ConvertToDouble(double? value) => ConvertToDouble(value, 0);

    public static double ConvertToDouble(double? value, double defaultValue) => !value.HasValue ? defaultValue : value.Value;

    public static int ConvertToInt32(int? value) => ConvertToInt32(value, 0);

    public static int ConvertToInt32(int? value, int defaultValue) => !value.HasValue ? defaultValue : value.Value;

    public static long ConvertToInt64(long? value) => ConvertToInt64(value, 0);

    public static long ConvertToInt64(long? value, long defaultValue) => !value.HasValue ? defaultValue : value.Value;

    /// <summary>
    /// Gives 0 whenever value is 0, even if total is 0. Otherwise a total of 0 gives NaN cast to
    /// int. For example, 1 out of 3 gives 33.
    /// </summary>
    public static int GetPercentage(int value, int total) => value == 0 ? 0 : (int)Math.Floor(100d * value / total);

    /// <summary>
    /// Keeps the sign: -2.75 gives -0.75, and GetNumericPart gives -2.
    /// </summary>
    public static decimal GetDecimalPart(decimal value) => value - Math.Truncate(value);

    public static int GetNumericPart(decimal value) => Convert.ToInt32(Math.Truncate(value));
}
