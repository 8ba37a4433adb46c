/*
 * Exception type that AccountBrowserSupport throws to wrap any failure while listing account
 * sources or accounts, keeping the original exception as the inner exception and following the
 * standard serializable exception pattern.
 */
using System;
using System.Runtime.Serialization;

namespace CALSANEX.XIA.Links.Server.Support
{
  [Serializable]
  public class AccountBrowserSupportException : Exception
  {
    public AccountBrowserSupportException()
    {
    }

    public AccountBrowserSupportException(string message)
      : base(message)
    {
    }

    public AccountBrowserSupportException(string message, Exception inner)
      : base(message, inner)
    {
    }

    protected AccountBrowserSupportException(
      SerializationInfo info,
      StreamingContext context)
      : base(info, context)
    {
    }
  }
}
