/*
 * A third serializable exception type shaped like the other two. It keeps no extra state, and each
 * constructor delegates to the corresponding Exception constructor, so a handler can tell it apart
 * from the other types only by its type.
 */
using System;
using System.Runtime.Serialization;

namespace CALSANEX.XIA.Support
{
    [Serializable]
    public class FilesystemSecuritySupportException : Exception
    {
        //For guidelines regarding the creation of new exception types, see
        //    http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpgenref/html/cpconerrorraisinghandlingguidelines.asp
        //and
        //    http://msdn.microsoft.com/library/default.asp?url=/library/en-us/dncscol/html/csharp07192001.asp
        
        public FilesystemSecuritySupportException() { }
        public FilesystemSecuritySupportException(string message) : base(message) { }
        /// <summary>
        /// The inner exception is kept as the cause, available through InnerException.
        /// </summary>
        public FilesystemSecuritySupportException(string message, Exception inner) : base(message, inner) { }
        /// <summary>
        /// Protected so that only deserialization and derived classes reach it, and this is the
        /// constructor that restores state from SerializationInfo.
        /// </summary>
        protected FilesystemSecuritySupportException(
            SerializationInfo info,
            StreamingContext context)
            : base(info, context) { }
    }
}
