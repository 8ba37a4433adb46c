/*
 * Turns an object into bytes with BinaryFormatter and uses those bytes as a fallback equality test
 * for objects whose own Equals returns false.
 */
using System;
using System.Security.Cryptography;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace CALSANEX.Support
{
    public class ObjectSupport
    {
        static readonly object locker = new object();

        /// <summary>
        /// Converts the specified object to a bit-wise value.
        /// </summary>
        public static byte[] ToByteArray(Object value)
        {
            MemoryStream ws = new MemoryStream();
            BinaryFormatter formatter = new BinaryFormatter();
            try
            {
                // All callers share the static locker, so only one Serialize call runs at a time
                // across threads.
                lock (locker)
                {
                    formatter.Serialize(ws, value);
                }
                return ws.ToArray();
            }
            catch (Exception) { throw; }
            finally
            {
                // Closing in finally releases the stream whether serialization succeeds or throws,
                // after ToArray has already copied the bytes out.
                ws.Close();
            }
        }

        /// <summary>
        /// Compares two objects for equality by comparing their serialized byte array values.
        /// </summary>
        public static bool Equals(object value, object other)
        {
            if (value == null && other == null) return true;
            else if (value != null && other == null) return false;
            else if (value == null && other != null) return false;
            else if (value.Equals(other)) return true;
            // Reached only when both are non-null and value.Equals(other) is false; a type
            // BinaryFormatter cannot serialize makes this throw.
            byte[] src = ToByteArray(value);
            byte[] cmp = ToByteArray(other);
            return BinarySupport.Equals(src, cmp);
        }
    }
}
