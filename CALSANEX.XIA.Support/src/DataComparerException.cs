/*
 * An exception that adds no state, so it carries a message and an inner cause just as Exception
 * does.
 */
using System;
using System.Runtime.Serialization;

namespace CALSANEX.XIA.Support
{
    /// <summary>
    /// The attribute and the protected constructor below let instances be serialized and rebuilt.
    /// </summary>
    [Serializable]
    public class DataComparerException : Exception
    {
        #region Construction / finalization / etc...

        public DataComparerException()
            : base()
        { }

        public DataComparerException(string message)
            : base(message)
        { }

        public DataComparerException(string message, Exception inner)
            : base(message, inner)
        { }

        protected DataComparerException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }

        #endregion
    }
}
