using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace CALSANEX.XIA.Support
{
	/// <summary>
	/// Helpers that compare arbitrary objects by value through their binary-serialized form.
	/// </summary>
	public class ObjectSupport
	{
		private static readonly object locker = new object();

		public static byte[] ToByteArray(object value)
		{
			MemoryStream	bytes	= new MemoryStream();
			BinaryFormatter	bwrite	= new BinaryFormatter();
		
			try
			{
				// Serialization is done under one shared lock, so concurrent callers wait for each
				// other; the formatter itself is created per call.
				lock(locker) 
				{
					bwrite.Serialize(bytes, value); 
				}
				return bytes.ToArray();
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				bytes.Close();
			}
		}

		/// <summary>
		/// Determines whether the objects passed in have
		/// the same values. It manages nulls. First it checks the 
		/// object.Equals() function, it returns true if that's the case.
		/// If not, it serializes both objects and compares the bytes.
		/// </summary>
		/// <param name="value"></param>
		/// <param name="other"></param>
		/// <returns></returns>
		public static bool Equals(object value, object other)
		{
			if (value == null && other == null)
			{
				return true;
			}

			if (value != null && other == null)
			{
				return false;
			}

			if (value == null && other != null)
			{
				return false;
			}

			if (value.Equals(other))
			{
				return true;
			}

			// Reached only when both are non-null and Equals said no; both types must be
			// serializable or BinaryFormatter throws.
			return BinarySupport.Equals(ToByteArray(value), ToByteArray(other));
		}
	}
}
