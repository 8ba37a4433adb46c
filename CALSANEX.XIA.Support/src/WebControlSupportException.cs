namespace CALSANEX.XIA.Support
{
    using System.Runtime.Serialization;
    using System;

    /// <summary>
    /// Thrown by WebControlSupport; wraps the failure that caused it.
    /// </summary>
    [Serializable]
    public class WebControlSupportException : Exception
    {
        public WebControlSupportException()
        {
        }

        public WebControlSupportException(string message) : base(message)
        {
        }

        public WebControlSupportException(string message, Exception inner) : base(message, inner)
        {
        }

        protected WebControlSupportException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
