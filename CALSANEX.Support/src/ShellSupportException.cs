using System;
using System.Runtime.Serialization;

namespace CALSANEX.Support
{
    /// <summary>
    /// Provides a custom exception implementation for shell related exceptions.
    /// </summary>
    [Serializable]
    public class ShellSupportException : Exception
    {
        /// <summary>
        /// Initializes a new instance of ShellSupportException.
        /// </summary>
        public ShellSupportException()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of ShellSupportException.
        /// </summary>
        /// <param name="message">The error message to specify.</param>
        public ShellSupportException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of ShellSupportException.
        /// </summary>
        /// <param name="message">The error message to specify.</param>
        /// <param name="inner">The inner exception to include.</param>
        public ShellSupportException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of ShellSupportException.
        /// </summary>
        /// <param name="info">The serialization information.</param>
        /// <param name="context">The streaming context.</param>
        protected ShellSupportException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
