/*
 * Declares a separate exception type for image manipulation failures, built exactly like the
 * standard Exception constructors it forwards to.
 */
namespace CALSANEX.XIA.Support
{
    using System.Runtime.Serialization;
    using System;

    [Serializable]
    public class ImageManipulationException : Exception
    {
        public ImageManipulationException()
        {
        }

        public ImageManipulationException(string message) : base(message)
        {
        }

        public ImageManipulationException(string message, Exception inner) : base(message, inner)
        {
        }

        /// <summary>
        /// Lets binary serialization rebuild the exception, keeping its message and inner exception
        /// from the stored data.
        /// </summary>
        protected ImageManipulationException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
