/*
 * Exception type that SectionsSupport uses to wrap failures in reading, moving or deleting
 * sections and their custom images, keeping the cause as the inner exception and supporting
 * standard serialization.
 */
using System;
using System.Runtime.Serialization;

namespace CALSANEX.XIA.Links.Server.Support
{
  [Serializable]
  public class SectionsSupportException : Exception
  {
    public SectionsSupportException()
    {
    }

    public SectionsSupportException(string message)
      : base(message)
    {
    }

    public SectionsSupportException(string message, Exception inner)
      : base(message, inner)
    {
    }

    protected SectionsSupportException(
      SerializationInfo info,
      StreamingContext context)
      : base(info, context)
    {
    }
  }
}
