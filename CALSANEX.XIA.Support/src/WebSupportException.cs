/*
 * Defines an exception type that adds no state of its own, passing message, inner exception and
 * serialization data straight to System.Exception.
 */
using System; 
using System.Runtime.Serialization; 
using System.Security.Permissions; 

namespace CALSANEX.XIA.Support 
{ 
  [Serializable] 
  public class WebSupportException : System.Exception 
  { 
    public WebSupportException() 
    { 
    } 
    public WebSupportException( string message ) : base( message ) 
    { 
    } 
    public WebSupportException( string message, System.Exception inner ) : base( message, inner ) 
    { 
    } 
    /// <summary>
    /// Deserialization calls this constructor to rebuild the exception from its stored data.
    /// </summary>
    protected WebSupportException( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context ) 
      : base( info, context ) 
    { 
    } 
  } 
}
