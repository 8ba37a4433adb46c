/*
 * A serializable Exception subclass that adds no fields or behaviour of its own, so callers can
 * catch it apart from other exceptions. Each constructor simply forwards its arguments to the
 * matching Exception base constructor.
 */
using System;
using System.Runtime.Serialization;

namespace CALSANEX.XIA.Support
{
    [Serializable]
    public class FileSizeSupportException : Exception
    {
        //For guidelines regarding the creation of new exception types, see
        //    http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpgenref/html/cpconerrorraisinghandlingguidelines.asp
        //and
        //    http://msdn.microsoft.com/library/default.asp?url=/library/en-us/dncscol/html/csharp07192001.asp
        
        public FileSizeSupportException() { }
        public FileSizeSupportException( string message ) : base( message ) { }
        /// <summary>
        /// The wrapped exception ends up in InnerException, which keeps the underlying cause and
        /// its stack trace.
        /// </summary>
        public FileSizeSupportException(string message, Exception inner) : base(message, inner) { }
        /// <summary>
        /// Formatters call this constructor when they deserialize the exception, and without it
        /// that step fails.
        /// </summary>
        protected FileSizeSupportException(
            SerializationInfo info,
            StreamingContext context)
            : base(info, context) { }
    }
}
