/*
 * A serializable exception that adds nothing to System.Exception. Its four constructors hand a
 * message, an inner exception or serialized state directly to the base class.
 */
using System;
using System.Runtime.Serialization;

namespace CALSANEX.XIA.Support
{
  [Serializable]
  public class ProcessSupportException : Exception
  {
    public ProcessSupportException() { }
    public ProcessSupportException(string message) : base(message) { }
    public ProcessSupportException(string message, Exception inner) : base(message, inner) { }
    public ProcessSupportException(
     SerializationInfo info,
     StreamingContext context)
      : base(info, context) { }
  }
}
