/*
 * Maps a boolean to a localized enabled or disabled label read from resources. Also declares a
 * serializable exception type whose constructors only forward to Exception.
 */
using System;
using CALSANEX.Support.Resources;

namespace CALSANEX.Support
{
	public static class BooleanSupport
	{
		public static string ToEnabledString(bool value)
		{
			// True picks the enabled text; false falls through to the disabled text.
			if (value)
				return CALSANEX.Support.Resources.BooleanSupport.EnabledString;

			return CALSANEX.Support.Resources.BooleanSupport.DisabledString;
		}
	}

	#region Exceptions
	[Serializable]
	public class BooleanSupportException : Exception
	{
		public BooleanSupportException()
			: base() {}

		public BooleanSupportException(string message)
			: base(message) { }

		public BooleanSupportException(string message, Exception inner)
			: base(message, inner) { }

		protected BooleanSupportException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
	}
	#endregion
}
