/*
 * Exception subclass offering the usual constructor set: empty, message only, message plus inner
 * exception, and a protected constructor restoring state from SerializationInfo on
 * deserialization.
 */
using System;
using System.Runtime.Serialization;

namespace CALSANEX.Support
{
 [Serializable()]
 public class XmlSerializationSupportException : System.Exception
 {
  public XmlSerializationSupportException() : base() { }
  public XmlSerializationSupportException ( string message ) : base ( message ) { }
  public XmlSerializationSupportException ( string message, Exception inner ) : base ( message, inner ) { }
  protected XmlSerializationSupportException ( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context ) : base ( info, context ) { }
 }
}
