using System;
using System.Runtime.Serialization;

namespace CALSANEX.Support
{
	[Serializable]
	public class ActiveDirectorySupportException : Exception
	{
		public ActiveDirectorySupportException() : base() { }

		public ActiveDirectorySupportException(string message) : base(message) { }

		public ActiveDirectorySupportException(string message, Exception inner) : base(message, inner) { }

		protected ActiveDirectorySupportException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	[Serializable]
	public class SignatureValidationException : Exception
	{
		public SignatureValidationException() : base() { }

		public SignatureValidationException(string message) : base(message) { }

		public SignatureValidationException(string message, Exception inner) : base(message, inner) { }

		protected SignatureValidationException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}
}
