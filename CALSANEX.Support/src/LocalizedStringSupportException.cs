/*
 * Defines an exception that passes its message, inner exception or serialization data straight to
 * Exception, so it can be rebuilt after serialization.
 */
using System;
using System.Runtime.Serialization;

namespace CALSANEX.Support
{
	[Serializable()]
	public class LocalizedStringSupportException : Exception
	{
		public LocalizedStringSupportException() : base() { }
		public LocalizedStringSupportException(string message) : base(message) { }
		public LocalizedStringSupportException(string message, Exception inner) : base(message, inner) { }

		protected LocalizedStringSupportException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}
}
