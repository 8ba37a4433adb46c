using System;
using System.Runtime.Serialization;

namespace CALSANEX.XIA.Support
{
	/// <summary>
	/// DataSetDataConverter exception.
	/// </summary>

	[Serializable]
	public class DataSetDataConverterException : Exception
	{
		
		/// <summary>
		/// Leaves Message to the framework's default text.
		/// </summary>
		public DataSetDataConverterException()
			: base()
		{
		}

		//
		// For guidelines regarding the creation of new exception types, see
		//    http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpgenref/html/cpconerrorraisinghandlingguidelines.asp
		// and
		//    http://msdn.microsoft.com/library/default.asp?url=/library/en-us/dncscol/html/csharp07192001.asp
		//

		public DataSetDataConverterException(string message)
			: base(message)
		{
		}

		public DataSetDataConverterException(string message, Exception inner)
			: base(message, inner)
		{
		}

		/// <summary>
		/// Restores the state the base class wrote during serialization. No fields are added here,
		/// so nothing extra is read.
		/// </summary>
		protected DataSetDataConverterException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

	}
}
