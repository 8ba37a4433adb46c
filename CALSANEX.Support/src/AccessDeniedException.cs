/*
 * Defines the exception for refused access. The parameterless constructor takes its message from a
 * resource string, and the protected constructor lets the runtime rebuild the exception during
 * serialization.
 */
using System;
using System.Runtime.Serialization;

namespace CALSANEX.Support
{
	[Serializable]
	public class AccessDeniedException: Exception
	{
		#region Constructors 
		public AccessDeniedException(): base(Resources.AccessDeniedException.Message)
		{ 
		}
		public AccessDeniedException(string message): base(message)
		{ 
		}
		public AccessDeniedException(string message, Exception inner): base(message, inner)
		{
		}
		protected AccessDeniedException(SerializationInfo info, StreamingContext context): base(info, context)
		{
		}
		#endregion
	}
}
