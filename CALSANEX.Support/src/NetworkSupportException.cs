using System;
using System.Runtime.Serialization;

namespace CALSANEX.Support
{
    /// <summary>
    /// Represents a network support exception.
    /// </summary>
    [Serializable]
    public class NetworkSupportException : Exception
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="NetworkSupportException"/> class.
        /// </summary>
        public NetworkSupportException()
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="NetworkSupportException"/> class.
        /// </summary>
        /// <param name="message">Message.</param>
        public NetworkSupportException(string message)
            : base(message)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="NetworkSupportException"/> class.
        /// </summary>
        /// <param name="message">Message.</param>
        /// <param name="inner">Inner exception.</param>
        public NetworkSupportException(string message, Exception inner)
            : base(message, inner)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="NetworkSupportException"/> class.
        /// </summary>
        /// <param name="info">Serialization information.</param>
        /// <param name="context">Streaming context.</param>
        protected NetworkSupportException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }

        #endregion
    }
}
