using System;
using System.Runtime.Serialization;

namespace CALSANEX.Support
{
	/// <summary>
	/// The exception that is thrown when a method in the GraphicsSupport class fails.
	/// </summary>
	[Serializable()]
	public class GraphicsSupportException : Exception
	{
		#region Construction

		/// <summary>
		/// Initializes a new instance of the <see cref="GraphicsSupportException"/> class.
		/// </summary>
		public GraphicsSupportException():
			base()
		{
		}

		/// <summary>
        /// Initializes a new instance of the <see cref="GraphicsSupportException"/> class with a specified error message.
		/// </summary>
		/// <param name="message">A message that describes the error.</param>
		public GraphicsSupportException(
			string message):
			base(message)
		{
		}

		/// <summary>
        /// Initializes a new instance of the <see cref="GraphicsSupportException"/> class with a specified error message 
        /// and a reference to the inner exception that is the cause of this exception.
		/// </summary>
		/// <param name="message">A message that describes the error.</param>
		/// <param name="inner">The exception that is the cause of the current exception.</param>
		/// <remarks>If the innerException parameter is not a null reference (Nothing in Visual Basic), the current exception is raised in a 
		/// catch block that handles the inner exception.</remarks>
		public GraphicsSupportException(
			string message,
			Exception inner) :
			base(message, inner)
		{
		}

		/// <summary>
        /// Initializes a new instance of the <see cref="GraphicsSupportException"/> class with serialized data.
		/// </summary>
		/// <param name="info">The <see cref="SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
		/// <param name="context">The <see cref="StreamingContext"/> that contains contextual information about the source or destination.</param>
		/// <remarks>This constructor is called during deserialization to reconstitute the exception object transmitted over a stream.</remarks>
		protected GraphicsSupportException(
			SerializationInfo info,
			StreamingContext context):
			base(info, context)
		{
		}

		#endregion
	}
}
