/*
 * A serializable exception with no members of its own; each constructor passes its arguments
 * straight to the matching Exception constructor.
 */
using System;
using System.Runtime.Serialization;
using Xceed.FileSystem;
using Xceed.FileSystem.IO;
using Xceed.Zip;

namespace CALSANEX.XIA.Support
{
    [Serializable]
    public class CompressionSupportException : Exception
    {
        #region Construction / finalization / etc...

        public CompressionSupportException()
            : base()
        { }

        public CompressionSupportException(string message)
            : base(message)
        { }

        public CompressionSupportException(string message, Exception inner)
            : base(message, inner)
        { }

        /// <summary>
        /// Deserialization calls this through reflection to restore the base fields from the stored
        /// data.
        /// </summary>
        protected CompressionSupportException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }

        #endregion
    }
}
