/*
 * Exception thrown by DataComparer and DataComparerSupport, often wrapping the original error as
 * its inner exception; the protected constructor supports runtime deserialization.
 */
using System;
using System.Runtime.Serialization;

namespace CALSANEX.Support
{
 [Serializable()]
 public class DataComparerException : System.Exception
 {
  public DataComparerException() : base() { }
  public DataComparerException ( string message ) : base ( message ) { }
  public DataComparerException ( string message, System.Exception inner ) : base ( message, inner ) { }
  protected DataComparerException ( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context ) : base ( info, context ) { }
 }
}
