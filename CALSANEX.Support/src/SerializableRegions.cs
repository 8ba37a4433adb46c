namespace CALSANEX.Support
{
  using System;
  using System.ComponentModel;
  using System.Xml.Serialization;
  using System.Xml.Schema;
  using CALSANEX.Support.Resources;

  /// <summary>
  /// Defines a collection of regions.
  /// </summary>
  [XmlRoot("Regions")]
  [Serializable()]
  [GlobalizedClass("CALSANEX.Support.Resources.SerializableRegions")]
  public class SerializableRegions : GlobalSerializableBase
  {
    /// <summary>
    /// Initializes a new instance of the regions.
    /// </summary>
    public SerializableRegions()
      : base()
    {
    }

    /// <summary>
    /// Returns the built-in regions, sorted by display name.
    /// </summary>
    public static SerializableRegions Current
    {
      get
      {
        // The built-in data is parsed only on the first access and then shared by every caller.
        if (current == null)
        {
          current = SerializableRegions.FromXml(SerializableRegionsData.SerializableRegions);
        }
        // The list is sorted again on every access because callers get the shared instance and may
        // have changed it.
        current.Items.Sort();
        return current;
      }
    }
    private static SerializableRegions current;

    /// <summary>
    /// Creates the regions from their XML representation.
    /// </summary>
    public static SerializableRegions FromXml(string xml)
    {
      return (SerializableRegions)XmlSerializationSupport.FromXml(xml, typeof(SerializableRegions));
    }

    #region Serialzable Properties

    /// <summary>
    /// Defines the regions.
    /// </summary>
    [XmlElement("Region")]
    public SerializableRegionCollection Items
    {
      get { return _Items; }
      set { _Items = value; }
    }
    private SerializableRegionCollection _Items = new SerializableRegionCollection();

    #endregion

    #region Methods

    /// <summary>
    /// An unknown code is returned unchanged so callers always have text to show.
    /// </summary>
    public string GetDisplayName(string code)
    {
      SerializableRegion region = Items.Find(code);
      if (region == null)
      {
        return code;
      }
      return region.DisplayName;
    }

    /// <summary>
    /// An unknown numeric code is returned as its decimal text; for example, 999 becomes "999".
    /// </summary>
    public string GetDisplayName(int code)
    {
      SerializableRegion region = Items.Find(code);
      if (region == null)
      {
        return Convert.ToString(code);
      }
      return region.DisplayName;
    }
    #endregion
  }
}
