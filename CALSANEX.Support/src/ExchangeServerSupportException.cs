using System;
using System.Runtime.Serialization;

namespace CALSANEX.Support
{
    /// <summary>
    /// Represents a Microsoft Exchange server support exception.
    /// </summary>
    [Serializable]
    public class ExchangeServerSupportException : Exception
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ExchangeServerSupportException"/> class.
        /// </summary>
        public ExchangeServerSupportException()
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExchangeServerSupportException"/> class.
        /// </summary>
        /// <param name="message">Message.</param>
        public ExchangeServerSupportException(string message) : base(message)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExchangeServerSupportException"/> class.
        /// </summary>
        /// <param name="message">Message.</param>
        /// <param name="inner">Inner exception.</param>
        public ExchangeServerSupportException(string message, Exception inner) : base(message, inner)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExchangeServerSupportException"/> class.
        /// </summary>
        /// <param name="info">Serialization information.</param>
        /// <param name="context">Streaming context.</param>
        protected ExchangeServerSupportException(SerializationInfo info, StreamingContext context) : base(info, context)
        { }

        #endregion
    }
}
