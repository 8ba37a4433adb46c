/*
 * Defines a serializable exception holding a message and optional inner exception; the
 * SerializationInfo constructor lets it be rebuilt after serialization.
 */
using System;
using System.Runtime.Serialization;

namespace CALSANEX.Support
{
    [Serializable]
    public class ProcessSupportException : Exception
    {
        public ProcessSupportException() { }
        public ProcessSupportException(string message) : base(message) { }
        public ProcessSupportException(string message, Exception inner) : base(message, inner) { }
        public ProcessSupportException(
          SerializationInfo info,
          StreamingContext context)
            : base(info, context) { }
    }
}
