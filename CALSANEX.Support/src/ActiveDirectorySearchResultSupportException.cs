using System;

namespace CALSANEX.Support
{
  /// <summary>
  /// This class is an exception that is thrown by ActiveDirectorySearchResultSupport class methods.
  /// </summary>
  [Serializable()]
  public class ActiveDirectorySearchResultSupportException : System.Exception
  {
    /// <summary>
    /// Initializes a new instance of the ActiveDirectorySearchResultSupportException class.
    /// </summary>
    public ActiveDirectorySearchResultSupportException() : base() { }

    /// <summary>
    /// Initializes a new instance of the ActiveDirectorySearchResultSupportException class.
    /// </summary>
    /// <param name="message">The message that describes the error.</param>
    public ActiveDirectorySearchResultSupportException(System.String message) : base(message) { }

    /// <summary>
    /// Initializes a new instance of the ActiveDirectorySearchResultSupportException class.
    /// </summary>
    /// <param name="message">The error message that explains the reason for the exception.</param>
    /// <param name="inner">The exception that is the cause of the current exception. If the innerException parameter is not a null reference, 
    /// the current exception is raised in a catch block that handles the inner exception.</param>
    public ActiveDirectorySearchResultSupportException(System.String message, System.Exception inner) : base(message, inner) { }

    /// <summary>
    /// Initializes a new instance of the ActiveDirectorySearchResultSupportException class.
    /// </summary>
    /// <param name="info">The System.Runtime.Serialization.SerializationInfo that holds the serialized object data about the exception being thrown.</param>
    /// <param name="context">The System.Runtime.Serialization.SerializationInfo that holds the serialized object data about the exception being thrown.</param>
    protected ActiveDirectorySearchResultSupportException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
      : base(info, context) { }
  }//End ActiveDirectorySearchResultSupportException
}//End Namespace
