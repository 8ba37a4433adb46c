/*
 * Exception type that ShortcutUsageDataSupport throws after logging a failed usage-count
 * increment, keeping the original exception as the inner exception and supporting standard
 * serialization.
 */
using System;
using System.Runtime.Serialization;

namespace CALSANEX.XIA.Links.Server.Support
{
  [Serializable]
  public class ShortcutUsageDataSupportException : Exception
  {
    public ShortcutUsageDataSupportException()
    {
    }

    public ShortcutUsageDataSupportException(string message)
      : base(message)
    {
    }

    public ShortcutUsageDataSupportException(string message, Exception inner)
      : base(message, inner)
    {
    }

    protected ShortcutUsageDataSupportException(
      SerializationInfo info,
      StreamingContext context)
      : base(info, context)
    {
    }
  }
}
