/*
 * Defines the exception type for binary support code. Its four constructors pass the message,
 * inner exception or serialization data straight to Exception.
 */
using System;
using System.Management.Automation;
using CALSANEX.Support.Resources;

namespace CALSANEX.Support
{
	#region Exceptions
	[Serializable()]
	public class BinarySupportException : Exception
	{
		public BinarySupportException()
			: base() { }

		public BinarySupportException(string message)
			: base(message) { }

		public BinarySupportException(string message, Exception inner)
			: base(message, inner) { }

		/// <summary>
		/// Lets the exception be rebuilt from serialized data.
		/// </summary>
		protected BinarySupportException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context) { }
	}
	#endregion
}
