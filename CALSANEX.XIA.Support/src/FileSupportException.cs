/*
 * A catchable, serializable exception type with the four standard constructors, each of which
 * passes its arguments straight to Exception. Because nothing is added to the base class, message
 * and inner exception are the only data it carries.
 */
using System;
using System.Runtime.Serialization;

namespace CALSANEX.XIA.Support
{
    [Serializable]
    public class FileSupportException : Exception
    {
        //For guidelines regarding the creation of new exception types, see
        //    http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpgenref/html/cpconerrorraisinghandlingguidelines.asp
        //and
        //    http://msdn.microsoft.com/library/default.asp?url=/library/en-us/dncscol/html/csharp07192001.asp
        
        public FileSupportException() { }
        public FileSupportException(string message) : base(message) { }
        /// <summary>
        /// Pass the original exception here so the cause survives in InnerException when
        /// rethrowing.
        /// </summary>
        public FileSupportException(string message, Exception inner) : base(message, inner) { }
        /// <summary>
        /// Needed alongside [Serializable]: deserialization rebuilds the message and inner
        /// exception through the base constructor.
        /// </summary>
        protected FileSupportException(
            SerializationInfo info,
            StreamingContext context)
            : base(info, context) { }
    }
}
