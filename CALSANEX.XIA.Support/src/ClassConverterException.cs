/*
 * A serializable exception with no members of its own. Each of its constructors passes a message,
 * an inner exception or serialization data straight to System.Exception.
 */
using System;
using System.Runtime.Serialization;

namespace CALSANEX.XIA.Support
{
  [Serializable]
  public class ClassConverterException : Exception
  {
    public ClassConverterException() { }
    public ClassConverterException(string message) : base(message) { }
    public ClassConverterException(string message, Exception inner) : base(message, inner) { }
    protected ClassConverterException(SerializationInfo info, StreamingContext context) : base(info, context) { }
  }
}
