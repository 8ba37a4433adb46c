using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace CALSANEX.XIA.Support
{
    /// <summary>
    /// Exception thrown by ActiveDirectorySearchResultSupport
    /// </summary>
    [Serializable()]
    public class ActiveDirectorySearchResultSupportException : System.Exception
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public ActiveDirectorySearchResultSupportException() : base() { }
        /// <summary>
        /// Constructor based on a message
        /// </summary>
        /// <param name="message">a message</param>
        public ActiveDirectorySearchResultSupportException(string message) : base(message) { }
        /// <summary>
        /// Constructor based on a message and an inner exception
        /// </summary>
        /// <param name="message">a message</param>
        /// <param name="inner">an innerException</param>
        public ActiveDirectorySearchResultSupportException(string message, System.Exception inner) : base(message, inner) { }
        /// <summary>
        /// Constructor based on serialization information, and a streaming context
        /// </summary>
        /// <param name="info">serialization information</param>
        /// <param name="context">a streaming context</param>
        protected ActiveDirectorySearchResultSupportException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
