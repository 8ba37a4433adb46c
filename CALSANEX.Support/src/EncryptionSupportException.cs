/*
 * Defines the serializable exception type for encryption helper failures with the four standard
 * constructors; the parameterless one passes no message and leaves the base Exception default in
 * place.
 */
using System;
using System.Security.Cryptography;
using System.Web.Security;
using System.Runtime.Serialization;

namespace CALSANEX.Support
{
	[Serializable]
	public class EncryptionSupportException: Exception
	{
		#region Constructors 
		public EncryptionSupportException(): base()
		{ 
		}
		public EncryptionSupportException(string message): base(message)
		{ 
		}
		public EncryptionSupportException(string message, Exception inner): base(message, inner)
		{
		}
		protected EncryptionSupportException(SerializationInfo info, StreamingContext context): base(info, context)
		{
		}
		#endregion
	}
}
