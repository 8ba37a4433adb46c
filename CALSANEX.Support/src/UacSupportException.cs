using System;

namespace CALSANEX.Support
{
  /// <summary>
  /// <para>The exception that is thrown when a <see cref="UacSupport"/> object error has occurred.</para>
  /// </summary>
  [global::System.Serializable]
  public class UacSupportException : Exception
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="UacSupportException"/> class.
    /// </summary>
    public UacSupportException() { }

    /// <summary>
    /// Initializes a new instance of the <see cref="UacSupportException"/> class
    /// with a specified error message.
    /// </summary>
    /// <param name="message">The message that describes the error.</param>
    public UacSupportException(string message) : base(message) { }

    /// <summary>
    /// Initializes a new instance of the <see cref="UacSupportException"/> class
    /// with a specified error message and inner exception
    /// </summary>
    /// <param name="message">The message that describes the error.</param>
    /// <param name="inner">The exception that is the cause of the current Exception</param>
    public UacSupportException(string message, Exception inner) : base(message, inner) { }

    /// <summary>
    /// Initializes a new instance of the <see cref="UacSupportException"/>
    /// from serialized data.
    /// </summary>
    /// <param name="info">The <see cref="System.Runtime.Serialization.SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
    /// <param name="context">The <see cref="System.Runtime.Serialization.StreamingContext"/> that contains contextual information about the source or destination.</param>
    protected UacSupportException(
      System.Runtime.Serialization.SerializationInfo info,
      System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
  }
}
