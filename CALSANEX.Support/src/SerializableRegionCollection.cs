/*
 * Holds regions in a List so that Sort can cast Items and order them by case-insensitive display
 * name through the regions' CompareTo. Lookups scan in list order and return the first match, or
 * null if none matches. Each Exists overload just tests its matching Find for null.
 */
namespace CALSANEX.Support
{
  using System;
  using System.ComponentModel;
  using System.Collections.Generic;
  using System.Collections.ObjectModel;
  using System.Xml.Serialization;
  using System.Xml.Schema;
  using System.Drawing.Design;

  /// <summary>
  /// Defines a collection of regions.
  /// </summary>
  [XmlRoot("Regions")]
  [Serializable()]
  [Editor(typeof(AdvancedCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
  public class SerializableRegionCollection : Collection<SerializableRegion>
  {
    /// <summary>
    /// Initializes a new, empty collection of regions.
    /// </summary>
    public SerializableRegionCollection()
      : base(new List<SerializableRegion>())
    {
    }

    /// <summary>
    /// Sorts the regions by display name.
    /// </summary>
    public void Sort()
    {
      ((List<SerializableRegion>)Items).Sort();
    }

    public bool Exists(string code)
    {
      return Find(code) != null;
    }

    public SerializableRegion Find(string code)
    {
      foreach (SerializableRegion region in Items)
      {
        // A string code matches a region's two-letter or three-letter code, and the first match in
        // list order is returned.
        if (StringSupport.Equals(code, region.TwoLetterCode) || StringSupport.Equals(code, region.ThreeLetterCode))
        {
          return region;
        }
      }
      return null;
    }

    public bool Exists(int code)
    {
      return Find(code) != null;
    }

    public SerializableRegion Find(int code)
    {
      foreach (SerializableRegion region in Items)
      {
        // NumericCode stays 0 when it is never set, so Find(0) returns the first region whose code
        // is 0 or was never set.
        if (code == region.NumericCode)
        {
          return region;
        }
      }
      return null;
    }
  }
}
