/*
 * Serializable exception type for shortcut support operations, following the standard
 * four-constructor pattern with message and inner-exception overloads.
 */
using System;
using System.Runtime.Serialization;

namespace CALSANEX.XIA.Links.Server.Support
{
  [Serializable]
  public class ShortcutsSupportException : Exception
  {
    public ShortcutsSupportException()
    {
    }

    public ShortcutsSupportException(string message)
      : base(message)
    {
    }

    public ShortcutsSupportException(string message, Exception inner)
      : base(message, inner)
    {
    }

    protected ShortcutsSupportException(
      SerializationInfo info,
      StreamingContext context)
      : base(info, context)
    {
    }
  }
}
