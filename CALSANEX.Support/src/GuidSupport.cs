using System;

namespace CALSANEX.Support
{
    /// <summary>
    /// A class that handles GUID-related conversions.
    /// </summary>
    public class GuidSupport
    {
        /// <summary>
        /// Converts a nullable GUID to the empty GUID if it has no value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public static Guid ConvertToGuid(Guid? value)
        {
            // A null input becomes Guid.Empty, so callers cannot tell a missing value from a
            // stored empty GUID.
            return value.HasValue == false ? Guid.Empty : value.Value;
        }
    }
}
