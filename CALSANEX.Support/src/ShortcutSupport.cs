using System;

namespace CALSANEX.Support
{
  /// <summary>
  /// Provides helper methods when dealing with a Windows shortcut.
  /// </summary>
  public static class ShortcutSupport
  {
    /// <summary>
    /// Gets if the shortcut is set to run as an administrator.
    /// </summary>
    /// <param name="path">The path to the shortcut.</param>
    /// <returns>True when the shortcut is marked to run as an administrator, otherwise False.</returns>
    public static bool IsRunAsAdministratorEnabled(String path)
    {
      /* Description of the Shortcut file format can be found @ http://msdn.microsoft.com/en-us/library/dd871305.aspx
       * 
       * The Administrator bit is located at Offset 21 with a value of 32
       */

      try
      {
        // The file is only read here; offset 21 holds the flags byte in which bit value 32 marks
        // run as administrator.
        using (System.IO.FileStream fsMain = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read))
        {
          // Set offset
          fsMain.Seek(21, System.IO.SeekOrigin.Begin);

          // Get value and mask
          return ((fsMain.ReadByte() & 32) == 32);
        }
      }
      catch (Exception ex)
      {
        // Every failure, including a missing file or access denial, is rethrown wrapped with the
        // path so callers need catch only one exception type.
        throw new ShortcutSupportException(String.Format(Resources.ShortcutSupport.IsRunAsAdministratorEnabledException, path, ex.Message), ex);
      }
    }

    /// <summary>
    /// Marks a shortcut to run as an administrator.
    /// </summary>
    /// <param name="path">The path to the shortcut.</param>
    public static void EnableRunAsAdministrator(String path)
    {
      // Setting the bit leaves all other bits of the byte at offset 21 untouched.
      ModifyRunAsAdministrator(path, true);
    }

    /// <summary>
    /// Marks a shortcut to no longer run as an administrator.
    /// </summary>
    /// <param name="path">The path to the shortcut.</param>
    public static void DisableRunAsAdministrator(String path)
    {
      // Clearing the bit leaves all other bits of the byte at offset 21 untouched.
      ModifyRunAsAdministrator(path, false);
    }

    /// <summary>
    /// Modifies a Windows shortcut to run as an administrator.
    /// </summary>
    /// <param name="path">The path to the shortcut.</param>
    /// <param name="enable">If true, enable Run As Administrator, otherwise disable Run As Administrator.</param>
    private static void ModifyRunAsAdministrator(String path, Boolean enable)
    {
      // Reads the byte first and then writes it back in a second open, so the read-only stream is
      // closed before the file is opened for writing.
      try
      {
        // Holds the byte computed in the read pass so it survives into the write pass.
        Byte newValue = 0;

        using (System.IO.FileStream fsMain = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read))
        {
          // Set offset
          fsMain.Seek(21, System.IO.SeekOrigin.Begin);

          // Get current value
          Int32 currentValue = fsMain.ReadByte();

          // Get new value
          newValue = (enable ? (Byte)(currentValue | 32) : (Byte)(currentValue & ~32));
        }

        // Only the single byte at offset 21 is rewritten; the rest of the file keeps its content
        // and length.
        using (System.IO.FileStream fsMain = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite))
        {
          // Set offset
          fsMain.Seek(21, System.IO.SeekOrigin.Begin);

          // Write new value
          fsMain.WriteByte(newValue);
        }
      }
      catch (Exception ex)
      {
        // The message includes the requested state as well as the path.
        throw new ShortcutSupportException(String.Format(Resources.ShortcutSupport.SetRunAsAdministratorException, path, enable, ex.Message), ex);
      }
    }
  }

  /// <summary>
  /// The exception that is thrown when a <see cref="ShortcutSupport"/> object error has occurred.
  /// </summary>
  [global::System.Serializable]
  public class ShortcutSupportException : Exception
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="ShortcutSupportException"/> class.
    /// </summary>
    public ShortcutSupportException() { }

    /// <summary>
    /// Initializes a new instance of the <see cref="ShortcutSupportException"/> class
    /// with a specified error message.
    /// </summary>
    /// <param name="message">The message that describes the error.</param>
    public ShortcutSupportException(string message) : base(message) { }

    /// <summary>
    /// Initializes a new instance of the <see cref="ShortcutSupportException"/> class
    /// with a specified error message and inner exception
    /// </summary>
    /// <param name="message">The message that describes the error.</param>
    /// <param name="inner">The exception that is the cause of the current Exception</param>
    public ShortcutSupportException(string message, Exception inner) : base(message, inner) { }

    /// <summary>
    /// Initializes a new instance of the <see cref="ShortcutSupportException"/>
    /// from serialized data.
    /// </summary>
    /// <param name="info">The <see cref="System.Runtime.Serialization.SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
    /// <param name="context">The <see cref="System.Runtime.Serialization.StreamingContext"/> that contains contextual information about the source or destination.</param>
    protected ShortcutSupportException(
      System.Runtime.Serialization.SerializationInfo info,
      System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
  }
}
