namespace CALSANEX.Support
{
  using System;
  using System.ComponentModel;
  using System.Xml.Serialization;
  using System.Xml.Schema;
  using CALSANEX.Support.Resources;

  /// <summary>
  /// Defines a region.
  /// </summary>
  [XmlRoot("Region")]
  [Serializable()]
  [GlobalizedClass("CALSANEX.Support.Resources.SerializableRegions")]
  public class SerializableRegion : GlobalSerializableBase, IComparable<SerializableRegion>
  {
    /// <summary>
    /// Initializes a new instance of the region.
    /// </summary>
    public SerializableRegion()
      : base()
    {
    }

    /// <summary>
    /// Shown in lists as the name followed by the two-letter code, for example "France [FR]".
    /// </summary>
    public override string ToString()
    {
      return string.Format("{0} [{1}]", DisplayName, TwoLetterCode);
    }

    #region Serialzable Properties

    /// <summary>
    /// Defines the display name of the region.
    /// </summary>
    [XmlAttribute()]
    public string DisplayName
    {
      get { return _DisplayName; }
      set { _DisplayName = value; }
    }
    private string _DisplayName = string.Empty;

    /// <summary>
    /// Defines the two letter code of the region.
    /// </summary>
    [XmlAttribute()]
    public string TwoLetterCode
    {
      get { return _TwoLetterCode; }
      set { _TwoLetterCode = value; }
    }
    private string _TwoLetterCode = string.Empty;

    /// <summary>
    /// Defines the three letter code of the region.
    /// </summary>
    [XmlAttribute()]
    public string ThreeLetterCode
    {
      get { return _ThreeLetterCode; }
      set { _ThreeLetterCode = value; }
    }
    private string _ThreeLetterCode = string.Empty;

    /// <summary>
    /// Defines the numeric code of the region.
    /// </summary>
    [XmlAttribute()]
    public int NumericCode
    {
      get { return _NumericCode; }
      set { _NumericCode = value; }
    }
    private int _NumericCode = 0;

    #endregion

    #region Methods

    public int CompareTo(SerializableRegion other)
    {
      // Comparison ignores case, so sorting by display name puts regions in alphabetical order
      // whatever their casing.
      return string.Compare(DisplayName, other.DisplayName, true);
    }
    #endregion
  }
}
