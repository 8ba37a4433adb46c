/*
 * Exception raised by the client install actions, for example when shortcut creation fails, and
 * carrying the standard constructor set for a serializable exception.
 */
using System;
using System.Runtime.Serialization;

namespace CALSANEX.XIA.Links.Client.InstallActions
{
	[Serializable]
	public class ClientInstallationException
	: Exception
	{
		public ClientInstallationException()
		: base()
		{
		}

		public ClientInstallationException(string message)
		: base(message)
		{
		}

		public ClientInstallationException(string message, Exception inner)
		: base(message, inner)
		{
		}

		/// <summary>
		/// Rebuilds the exception when it is deserialized.
		/// </summary>
		protected ClientInstallationException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

	} // End of ClientInstallationException class.
} // End of XIA.Links.Client.InstallActions namespace.
