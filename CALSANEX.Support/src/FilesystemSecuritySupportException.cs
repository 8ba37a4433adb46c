/*
 * Serializable exception raised by the filesystem security helpers. They keep the underlying
 * failure as InnerException and put the affected path in the message. The protected constructor
 * lets binary serialization rebuild it.
 */
using System;
using System.Runtime.Serialization;
using System.Security.AccessControl;
using System.Security.Principal;
using CALSANEX.Support.Resources;

namespace CALSANEX.Support
{
    [Serializable]
    public class FilesystemSecuritySupportException : Exception
    {
        #region Constructors
        public FilesystemSecuritySupportException() : base() { }
        public FilesystemSecuritySupportException(string message) : base(message) { }
        public FilesystemSecuritySupportException(string message, Exception inner) : base(message, inner) { }
        protected FilesystemSecuritySupportException(
            SerializationInfo info, StreamingContext context)
            : base(info, context) { }
        #endregion
    }
}
