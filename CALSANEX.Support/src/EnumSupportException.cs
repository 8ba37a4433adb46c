/*
 * Serializable exception type for enum support failures, with the usual message, inner-exception
 * and serialization constructors, each passing straight to Exception.
 */
using System;
using System.Runtime.Serialization;
using System.Resources;
using CALSANEX.Support.Resources;

namespace CALSANEX.Support
{
    [Serializable]
    public class EnumSupportException : Exception
    {
        #region Constructors
        public EnumSupportException() : base() { }
        public EnumSupportException(string message) : base(message) { }
        public EnumSupportException(string message, Exception inner) : base(message, inner) { }
        protected EnumSupportException(
            SerializationInfo info, StreamingContext context)
            : base(info, context) { }
        #endregion
    }
}
