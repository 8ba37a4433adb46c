using System;
using System.Runtime.Serialization;

namespace CALSANEX.XIA.Support
{
	/// <summary>
	/// Enum support object exception
	/// </summary>

	[Serializable]
	public class EnumSupportException : Exception
	{

		public EnumSupportException()
			: base()
		{
		}

		//
		// For guidelines regarding the creation of new exception types, see
		//    http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpgenref/html/cpconerrorraisinghandlingguidelines.asp
		// and
		//    http://msdn.microsoft.com/library/default.asp?url=/library/en-us/dncscol/html/csharp07192001.asp
		//

		public EnumSupportException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// Pass the caught exception as inner rather than losing it.
		/// </summary>
		public EnumSupportException(string message, Exception inner)
			: base(message, inner)
		{
		}

		/// <summary>
		/// Serializable exceptions need this. The formatter looks up this signature when rebuilding
		/// the object in another process.
		/// </summary>
		protected EnumSupportException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

	}

}
