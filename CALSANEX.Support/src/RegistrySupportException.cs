namespace CALSANEX.Support
{
  using System;
  using System.Runtime.Serialization;

  /// <summary>
  /// Marked serializable, with the protected serialization constructor, so the exception can be
  /// serialized like other exceptions.
  /// </summary>
  [Serializable]
  public class RegistrySupportException : Exception
  {
    #region Constructors

    public RegistrySupportException()
      : base()
    {
    }

    public RegistrySupportException(string message)
      : base(message)
    {
    }

    public RegistrySupportException(string message, Exception inner)
      : base(message, inner)
    {
    }

    protected RegistrySupportException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }

    #endregion
  }
}
