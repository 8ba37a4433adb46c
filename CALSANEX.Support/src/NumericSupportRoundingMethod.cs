/*
 * Three rounding modes; RoundDown, value 0, is the default.
 */
namespace CALSANEX.Support
{
    public enum NumericSupportRoundingMethod
    {
        RoundDown,
        RoundUp,
        Round
    }
}
