/*
 * Uses BinaryFormatter to deep-copy objects, turn them into byte arrays or files, and read byte
 * arrays back into objects. Clone, ToBinary and FromBinary wrap any failure in
 * BinarySerializationSupportException. The message is formatted from resource strings, and the
 * original error is kept as the inner exception.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

using CALSANEX.Support.Resources;

namespace CALSANEX.Support
{
 public class BinarySerializationSupport
 {
  #region Private Fields

  /// <summary>
  /// Shared lock object; only ToBinary takes it, so only its Serialize calls run one at a time
  /// across threads.
  /// </summary>
  private static readonly object locker = new object();

  #endregion

  #region Public Methods

  public static object Clone ( object value )
  {
   // Declared outside the try so the catch block can name the type; it stays empty if GetType
   // fails on a null value.
   string typeName = string.Empty;

   try
   {
    typeName = value.GetType().Name;

    using ( MemoryStream memoryStream = new MemoryStream() )
    {
     BinaryFormatter binaryFormatter = new BinaryFormatter();
     binaryFormatter.Serialize ( memoryStream, value );
     // Rewinds to the start so Deserialize reads back the bytes just written, giving an
     // independent copy of the object graph.
     memoryStream.Position = 0;
     return binaryFormatter.Deserialize ( memoryStream );
    }
   }

   catch ( Exception exception )
   {
    throw new BinarySerializationSupportException ( string.Format ( Resources.BinarySerializationSupport.CloneException, typeName, exception.Message ), exception );
   }
  }

  public static byte [] ToBinary ( object value )
  {
   try
   {
    // A null value yields null rather than an empty array.
    if ( value == null ) return null;
    using ( MemoryStream memoryStream = new MemoryStream() )
    {
     BinaryFormatter binaryFormatter = new BinaryFormatter();
     lock ( locker ) binaryFormatter.Serialize ( memoryStream, value );
     return memoryStream.ToArray();
    }
   }

   catch ( Exception exception )
   {
    throw new BinarySerializationSupportException ( string.Format ( Resources.BinarySerializationSupport.ToBinaryException, value.GetType().Name, exception.Message ), exception );
   }
  }

  public static object FromBinary ( byte [] data )
  {
   try
   {
    using ( MemoryStream memoryStream = new MemoryStream() )
    {
     BinaryFormatter binaryFormatter = new BinaryFormatter();
     memoryStream.Write ( data, 0, data.Length );
     // Writing leaves the position at the end; seeking back to 0 lets the formatter read from the
     // first byte.
     memoryStream.Seek ( 0, SeekOrigin.Begin );
     return ( object ) binaryFormatter.Deserialize ( memoryStream );
    }
   }

   catch ( Exception exception )
   {
    throw new BinarySerializationSupportException ( string.Format ( Resources.BinarySerializationSupport.FromBinaryException, exception.Message ), exception );
   }
  }

  public static void SaveAsBinaryFile(string filename, object value)
  {
   // Serialization errors surface as BinarySerializationSupportException, while errors from
   // File.WriteAllBytes propagate unchanged.
   byte[] content = ToBinary(value);
   File.WriteAllBytes(filename, content);
  }


 }

 #endregion
}
