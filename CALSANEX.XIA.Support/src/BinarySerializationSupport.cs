/*
 * Turns objects into and out of BinaryFormatter byte streams. It deep-clones through an in-memory
 * round trip, converts to and from byte arrays, and writes those bytes to a file. Failures in
 * Clone, ToBinary and FromBinary are rethrown as BinarySerializationSupportException, with the
 * type name or formatter message in the text and the original as inner exception.
 */
namespace CALSANEX.XIA.Support
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Runtime.Serialization.Formatters.Binary;

    public class BinarySerializationSupport
    {
        /// <summary>
        /// Taken only around the Serialize call in ToBinary; Clone and FromBinary run without it.
        /// </summary>
        private static readonly object locker = new object();

        public static object Clone(object value)
        {
            // Set before the try so the catch can still format a message when value is null and
            // GetType throws.
            string typeName = string.Empty;
            try
            {
                typeName = value.GetType().Name;

                using (MemoryStream memoryStream = new MemoryStream())
                {
                    BinaryFormatter binaryFormatter = new BinaryFormatter();
                    binaryFormatter.Serialize(memoryStream, value);
                    // Rewinds to the start so Deserialize reads the bytes just written.
                    memoryStream.Position = 0;

                    return binaryFormatter.Deserialize(memoryStream);
                }
            }
            catch (Exception ex)
            {
                throw new BinarySerializationSupportException(string.Format(CultureInfo.InvariantCulture, CALSANEX.XIA.Support.Resources.BinarySerializationSupport.CloneException, typeName, ex.Message), ex);
            }
        }

        public static byte[] ToBinary(object value)
        {
            try
            {
                // Null maps to null rather than to an empty array.
                if (value == null)
                {
                    return null;
                }

                using (MemoryStream memoryStream = new MemoryStream())
                {
                    BinaryFormatter binaryFormatter = new BinaryFormatter();

                    lock (locker)
                    {
                        binaryFormatter.Serialize(memoryStream, value);
                    }

                    return memoryStream.ToArray();
                }
            }
            catch (Exception ex)
            {
                throw new BinarySerializationSupportException(string.Format(CultureInfo.InvariantCulture, CALSANEX.XIA.Support.Resources.BinarySerializationSupport.ToBinaryException, value.GetType().Name, ex.Message), ex);
            }
        }

        public static object FromBinary(byte[] data)
        {
            try
            {
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    BinaryFormatter binaryFormatter = new BinaryFormatter();

                    // Copies the whole array into the stream and seeks back to the start; a null
                    // array throws here and is wrapped like any formatter error.
                    memoryStream.Write(data, 0, data.Length);
                    memoryStream.Seek(0, SeekOrigin.Begin);

                    return binaryFormatter.Deserialize(memoryStream);
                }
            }
            catch (Exception ex)
            {
                throw new BinarySerializationSupportException(string.Format(CultureInfo.InvariantCulture, CALSANEX.XIA.Support.Resources.BinarySerializationSupport.FromBinaryException, ex.Message), ex);
            }
        }

        public static void SaveAsBinaryFile(string filename, object value)
        {
            // Errors from ToBinary arrive already wrapped, while errors from the file write pass
            // through unwrapped.
            byte[] content = ToBinary(value);
            File.WriteAllBytes(filename, content);
        }
    }
}
