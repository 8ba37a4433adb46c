/*
 * Exception type that UserFavoritesSupport throws to wrap failures in adding, reading, removing or
 * cleaning up favorites, keeping the cause as the inner exception and supporting standard
 * serialization.
 */
using System;
using System.Runtime.Serialization;

namespace CALSANEX.XIA.Links.Server.Support
{
  [Serializable]
  public class UserFavoritesSupportException : Exception
  {
    public UserFavoritesSupportException()
    {
    }

    public UserFavoritesSupportException(string message)
      : base(message)
    {
    }

    public UserFavoritesSupportException(string message, Exception inner)
      : base(message, inner)
    {
    }

    protected UserFavoritesSupportException(
      SerializationInfo info,
      StreamingContext context)
      : base(info, context)
    {
    }
  }
}
