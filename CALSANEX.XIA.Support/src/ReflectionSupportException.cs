/*
 * An exception type with no extra state. It is marked serializable, and every constructor forwards
 * its message, inner exception or serialization data unchanged to System.Exception.
 */
using System;
using System.Runtime.Serialization;

namespace CALSANEX.XIA.Support
{
  [Serializable]
  public class ReflectionSupportException : Exception
  {
    public ReflectionSupportException() { }
    public ReflectionSupportException(string message) : base(message) { }
    public ReflectionSupportException(string message, Exception inner) : base(message, inner) { }
    protected ReflectionSupportException(SerializationInfo info, StreamingContext context) : base(info, context) { }
  }
}
