/*
 * Turns a nullable Guid into a plain one, giving Guid.Empty when no value is present.
 */
using System;

namespace CALSANEX.XIA.Support
{
    public class GuidSupport
    {
        public static Guid ConvertToGuid(System.Nullable<System.Guid> value)
        {
            if (value == null)
            {
                return Guid.Empty;
            }

            return value.Value;
        }
    }
}
