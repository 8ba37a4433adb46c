using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace CALSANEX.XIA.Support
{
    /// <summary>
    /// Exception thrown by ActiveDirectoryDomainSupport
    /// </summary>
    [Serializable()]
    public class ActiveDirectoryDomainSupportException : System.Exception
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public ActiveDirectoryDomainSupportException() : base() { }
        /// <summary>
        /// Constructor based on a message
        /// </summary>
        /// <param name="message">a message</param>
        public ActiveDirectoryDomainSupportException(string message) : base(message) { }
        /// <summary>
        /// Constructor based on a message and an innerException
        /// </summary>
        /// <param name="message">a message</param>
        /// <param name="inner">an innerException</param>
        public ActiveDirectoryDomainSupportException(string message, System.Exception inner) : base(message, inner) { }
        /// <summary>
        /// Constructor based on serialization information, and a streaming context
        /// </summary>
        /// <param name="info">serialization information</param>
        /// <param name="context">a streaming context</param>
        protected ActiveDirectoryDomainSupportException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
