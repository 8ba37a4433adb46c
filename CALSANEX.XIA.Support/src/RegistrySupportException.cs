/*
 * A serializable exception that only forwards to System.Exception. Its constructors cover the
 * empty, message, message-with-inner and serialization-data cases, with no fields added.
 */
using System;
using System.Runtime.Serialization;

namespace CALSANEX.XIA.Support
{
  [Serializable]
  public class RegistrySupportException : Exception
  {
    public RegistrySupportException() { }
    public RegistrySupportException(string message) : base(message) { }
    public RegistrySupportException(string message, Exception inner) : base(message, inner) { }
    protected RegistrySupportException(SerializationInfo info, StreamingContext context) : base(info, context) { }
  }
}
