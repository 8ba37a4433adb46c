using System;
using System.Runtime.Serialization;

namespace CALSANEX.XIA.Support
{
	/// <summary>
	/// Binary support object exception
	/// </summary>

	[Serializable]
	public class BinarySupportException : Exception
	{

		public BinarySupportException()
			: base()
		{
		}

		//
		// For guidelines regarding the creation of new exception types, see
		//    http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpgenref/html/cpconerrorraisinghandlingguidelines.asp
		// and
		//    http://msdn.microsoft.com/library/default.asp?url=/library/en-us/dncscol/html/csharp07192001.asp
		//

		public BinarySupportException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// Keeps the underlying failure as InnerException.
		/// </summary>
		public BinarySupportException(string message, Exception inner)
			: base(message, inner)
		{
		}

		/// <summary>
		/// The runtime calls this constructor when deserializing. Without it, an instance passed
		/// between processes cannot be rebuilt.
		/// </summary>
		protected BinarySupportException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

	}

}
