using System;
using System.Runtime.Serialization;

namespace CALSANEX.XIA.Support
{

	/// <summary>
	/// Database support object exception
	/// </summary>

	[Serializable]
	public class DatabaseSupportException : Exception
	{

		public DatabaseSupportException()
			: base()
		{
		}

		//
		// For guidelines regarding the creation of new exception types, see
		//    http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpgenref/html/cpconerrorraisinghandlingguidelines.asp
		// and
		//    http://msdn.microsoft.com/library/default.asp?url=/library/en-us/dncscol/html/csharp07192001.asp
		//

		public DatabaseSupportException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// Wraps the causing exception so its details stay available.
		/// </summary>
		public DatabaseSupportException(string message, Exception inner)
			: base(message, inner)
		{
		}

		/// <summary>
		/// The formatter needs this to rebuild the exception after it crosses a process boundary.
		/// Removing it makes deserialization fail.
		/// </summary>
		protected DatabaseSupportException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

	}

}
