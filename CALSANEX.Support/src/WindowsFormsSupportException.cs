/*
 * Exception subclass with the standard four constructors: none, a message, a message with an inner
 * exception, and the protected one that rebuilds an instance during runtime deserialization.
 */
using System;
using System.Runtime.Serialization;

namespace CALSANEX.Support
{
 [Serializable()]
 public class WindowsFormsSupportException : System.Exception
 {
  public WindowsFormsSupportException() : base() { }
  public WindowsFormsSupportException ( string message ) : base ( message ) { }
  public WindowsFormsSupportException ( string message, System.Exception inner ) : base ( message, inner ) { }
  protected WindowsFormsSupportException ( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context ) : base ( info, context ) { }
 }
}
