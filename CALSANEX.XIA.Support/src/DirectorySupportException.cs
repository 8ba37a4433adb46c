/*
 * Declares a distinct exception type for directory support failures, with the standard
 * constructors: none, a message, or a message plus inner cause.
 */
namespace CALSANEX.XIA.Support
{
    using System.Runtime.Serialization;
    using System;

    [Serializable]
    public class DirectorySupportException : Exception
    {
        public DirectorySupportException()
        {
        }

        public DirectorySupportException(string message) : base(message)
        {
        }

        public DirectorySupportException(string message, Exception inner) : base(message, inner)
        {
        }

        /// <summary>
        /// Restores an instance from serialized data, which the Serializable attribute needs to
        /// round-trip this type.
        /// </summary>
        protected DirectorySupportException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
