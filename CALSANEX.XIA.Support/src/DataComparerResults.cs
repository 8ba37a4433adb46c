using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CALSANEX.XIA.Support
{
  /// <summary>
  /// Class that represents the results of comparing two objects (classes) and the differences
  /// that were discovered.
  /// </summary>
  [Serializable]
  public class DataComparerResults : GlobalSerializableClassicBase
  {

    public DataComparerResults()
      : base()
    {
    }

    /// <summary>
    /// Hides the base FromXml so callers receive the derived type without casting.
    /// </summary>
    public static new DataComparerResults FromXml(string xml)
    {
      return ((DataComparerResults)XmlSerializationSupport.FromXml(xml, typeof(DataComparerResults)));
    }

    public new DataComparerResults Clone()
    {
      // Deep copy through binary serialization, which depends on every contained type being
      // serializable.
      return ((DataComparerResults)BinarySerializationSupport.Clone(this));
    }

    /// <summary>
    /// The collection of results that were discovered in this comparison
    /// </summary>
    /// <value></value>
    /// <returns></returns>
    /// <remarks></remarks>
    [XmlArrayItem("Result")]
    public DataComparerResultCollection Results
    {
      get
      {
        return (_Results);
      }
      set
      {
        _Results = value;
      }
    }
    private DataComparerResultCollection _Results = new DataComparerResultCollection();

    /// <summary>
    /// The results grouped by their path, sorted by path.
    /// </summary>
    [XmlIgnore]
    public DataComparerResultGroupCollection ResultGroups
    {
      // Rebuilt on every read from Results, so changes made to the returned groups are not kept.
      get
      {
        DataComparerResultGroupCollection groups = new DataComparerResultGroupCollection();
        foreach (DataComparerResult result in Results)
        {
          // Add returns the existing group when the path is already present, so results sharing a
          // path land in one group.
          groups.Add(result.Path).Results.Add(result);
        }
        // Sorts by path, ignoring case, through DataComparerResultGroup.CompareTo.
        groups.Sort();
        return (groups);
      }
    }
  }

  /// <summary>
  /// A collection of result groups
  /// </summary>
  /// <remarks></remarks>
  [Serializable]
  public class DataComparerResultGroupCollection : System.Collections.ObjectModel.Collection<DataComparerResultGroup>
  {
    /// <summary>
    /// Returns the existing group for a path instead of adding a duplicate. The path match uses
    /// StringSupport.Equals.
    /// </summary>
    public DataComparerResultGroup Add(string Path)
    {
      // The lookup runs twice on a hit. Each call is a linear scan of the groups.
      if (FindByPath(Path) != null)
      {
        return FindByPath(Path);
      }
      DataComparerResultGroup item = new DataComparerResultGroup(Path);
      base.Add(item);
      return item;
    }

    public DataComparerResultGroupCollection()
      : base(new List<DataComparerResultGroup>())
    {
    }

    /// <summary>
    /// The cast holds because the constructor always backs the collection with a List.
    /// </summary>
    public void Sort()
    {
      ((List<DataComparerResultGroup>)Items).Sort();
    }

    public DataComparerResultGroup FindByPath(string Path)
    {
      foreach (DataComparerResultGroup group in this)
      {
        if (StringSupport.Equals(group.Path, Path))
        {
          return group;
        }
      }
      return null;
    }

    /// <summary>
    /// Every insertion path passes through here, including the base Add and Insert, so any
    /// duplicate path throws. Add avoids this by returning the existing group first.
    /// </summary>
    protected override void InsertItem(int index, DataComparerResultGroup item)
    {
      if (FindByPath(item.Path) != null)
      {
        throw new ArgumentException(string.Format(Resources.DataComparer.DuplicateResultGroupDetected, item.Path));
      }
      base.InsertItem(index, item);
    }
  }

  /// <summary>
  /// Class that represents a group of results having the same property path
  /// </summary>
  /// <remarks></remarks>
  [Serializable]
  public class DataComparerResultGroup : IComparable<DataComparerResultGroup>
  {
    public DataComparerResultGroup()
    {
    }

    public DataComparerResultGroup(string Path)
      : this()
    {
      this.Path = Path;
    }

    /// <summary>
    /// The path to the property whose hierarchy is represented by the current group.
    /// </summary>
    /// <value></value>
    /// <remarks></remarks>
    public string Path
    {
      get
      {
        return (_Path);
      }
      set
      {
        _Path = value;
      }
    }
    private string _Path = "";

    /// <summary>
    /// The list of results that contain the same property path.
    /// </summary>
    /// <value></value>
    /// <remarks></remarks>
    [XmlArrayItem("Result")]
    public DataComparerResultCollection Results
    {
      get
      {
        return (_Results);
      }
      set
      {
        _Results = value;
      }
    }
    private DataComparerResultCollection _Results = new DataComparerResultCollection();

    /// <summary>
    /// Compare this object to another object to determine their relative values.
    /// </summary>
    /// <param name="other">An object to compare with this object.</param>
    /// <returns>Integer that indicates the relative values of the two objects: less than zero means this object is less than the other, zero means this object and the another are equal, greater than zero means this object is greater than the other.</returns>
    public int CompareTo(DataComparerResultGroup other)
    {
      // Case-insensitive ordering by path. A null other would throw.
      return (string.Compare(Path, other.Path, true));
    }
  }

  /// <summary>
  /// Defines the collection of result objects.
  /// </summary>
  /// <remarks></remarks>
  [Serializable()]
  [XmlRoot("Results")]
  public class DataComparerResultCollection : System.Collections.ObjectModel.Collection<DataComparerResult>
  {

    /// <summary>
    /// Backed by a List so that Sort can cast Items.
    /// </summary>
    public DataComparerResultCollection()
      : base(new List<DataComparerResult>())
    {
    }

    /// <summary>
    /// Overload that adds a property modified result to the list
    /// </summary>
    /// <param name="Path"></param>
    /// <param name="PropertyName"></param>
    /// <param name="PropertyDisplayName"></param>
    /// <param name="SourceValue"></param>
    /// <param name="DestinationValue"></param>
    /// <returns></returns>
    public DataComparerResult Add(string Path, string PropertyName, string PropertyDisplayName, object SourceValue, object DestinationValue)
    {
      // Records a plain value change.
      return (Add(Path, PropertyName, PropertyDisplayName, SourceValue, DestinationValue, DataComparerChangeType.ValueChanged));
    }

    /// <summary>
    /// Overload that adds an "item added" result to the list
    /// </summary>
    /// <param name="Path"></param>
    /// <param name="ItemDisplayName"></param>
    /// <returns></returns>
    public DataComparerResult ItemAdded(string Path, string ItemDisplayName)
    {
      // For added or removed items, the display name goes into both name fields and both values
      // are empty strings.
      return (Add(Path, ItemDisplayName, ItemDisplayName, string.Empty, string.Empty, DataComparerChangeType.ItemAdded));
    }

    /// <summary>
    /// Overload that adds an "item deleted" result to the list.
    /// </summary>
    /// <param name="Path"></param>
    /// <param name="ItemDisplayName"></param>
    /// <returns></returns>
    public DataComparerResult ItemRemoved(string Path, string ItemDisplayName)
    {
      return (Add(Path, ItemDisplayName, ItemDisplayName, string.Empty, string.Empty, DataComparerChangeType.ItemRemoved));
    }

    /// <summary>
    /// Generic overload to add a result.
    /// </summary>
    /// <param name="Path"></param>
    /// <param name="PropertyName"></param>
    /// <param name="PropertyDisplayName"></param>
    /// <param name="SourceValue"></param>
    /// <param name="DestinationValue"></param>
    /// <param name="ChangeType"></param>
    /// <returns></returns>
    public DataComparerResult Add(string Path, string PropertyName, string PropertyDisplayName, object SourceValue, object DestinationValue, DataComparerChangeType ChangeType)
    {
      // Appends without any duplicate check. The same change can be recorded more than once.
      DataComparerResult result = new DataComparerResult();
      result.Path = Path;
      result.PropertyName = PropertyName;
      result.PropertyDisplayName = PropertyDisplayName;
      result.SourceValue = SourceValue;
      result.DestinationValue = DestinationValue;
      result.ChangeType = ChangeType;
      base.Add(result);
      return (result);
    }

    public void Sort()
    {
      ((List<DataComparerResult>)Items).Sort();
    }
  }

  /// <summary>
  /// A single difference found by the comparer. The object values are not written to XML; their
  /// display strings are written instead.
  /// </summary>
  [Serializable()]
  [XmlRoot("Result")]
  public class DataComparerResult : IComparable<DataComparerResult>
  {

    /// <summary>
    /// Any ChangeType outside the three handled cases throws.
    /// </summary>
    public override string ToString()
    {
      switch (ChangeType)
      {
        case DataComparerChangeType.ValueChanged:
          return (string.Format(Resources.DataComparer.ValueChangedSummary, FullPath, SourceValueString, DestinationValueString));
        case DataComparerChangeType.ItemAdded:
          return (string.Format(Resources.DataComparer.ItemAddedSummary, PropertyDisplayName, Path));
        case DataComparerChangeType.ItemRemoved:
          return (string.Format(Resources.DataComparer.ItemRemovedSummary, PropertyDisplayName, Path));
        default:
          throw new ArgumentException(string.Format(Resources.DataComparer.UnknownChangeType, ChangeType));
      }
    }

    /// <summary>
    /// The hierarchical path to the property that was modified in the destination object.
    /// </summary>
    /// <value></value>
    /// <remarks></remarks>
    public string Path
    {
      get
      {
        return (_Path);
      }
      set
      {
        _Path = value;
      }
    }
    private string _Path = "";

    /// <summary>
    /// Delimited representation of Path and PropertyDisplayName.
    /// </summary>
    /// <value></value>
    /// <remarks></remarks>
    public string FullPath
    {
      get
      {
        // A top-level property with no path shows only its display name.
        if (string.IsNullOrEmpty(Path))
        {
          return (PropertyDisplayName);
        }
        return (string.Format(Resources.DataComparer.PathFormat, Path, PropertyDisplayName));
      }
    }

    /// <summary>
    /// The non-displayable, actual name of the modified property.
    /// </summary>
    /// <value></value>
    /// <remarks></remarks>
    public string PropertyName
    {
      get
      {
        return (_PropertyName);
      }
      set
      {
        _PropertyName = value;
      }
    }
    private string _PropertyName = "";

    /// <summary>
    /// The displayable name of the modified property.
    /// </summary>
    /// <value></value>
    /// <remarks></remarks>
    public string PropertyDisplayName
    {
      get
      {
        return (_PropertyDisplayName);
      }
      set
      {
        _PropertyDisplayName = value;
      }
    }
    private string _PropertyDisplayName = "";

    /// <summary>
    /// Value of the source object property.
    /// </summary>
    /// <value></value>
    /// <remarks></remarks>
    [XmlIgnore]
    public object SourceValue
    {
      get
      {
        return (_SourceValue);
      }
      set
      {
        _SourceValue = value;
      }
    }
    /// <summary>
    /// Starts as a plain object instead of null, so an unset value still displays as something.
    /// </summary>
    private object _SourceValue = new object();

    /// <summary>
    /// Value of the destination object property.
    /// </summary>
    /// <value></value>
    /// <remarks></remarks>
    [XmlIgnore]
    public object DestinationValue
    {
      get
      {
        return (_DestinationValue);
      }
      set
      {
        _DestinationValue = value;
      }
    }
    private object _DestinationValue = new object();

    /// <summary>
    /// Read-only value of the source object property. Used by PropertyGrid control.
    /// </summary>
    /// <value></value>
    /// <remarks></remarks>
    [System.ComponentModel.ReadOnly(true)]
    [XmlElement("SourceValue")]
    public string SourceValueString
    {
      // The setter does nothing. It exists so XML serialization writes this property; when the XML
      // is read back, the value is dropped.
      get
      {
        return (StringSupport.GetDisplayValue(SourceValue));
      }
      set
      {
      }
    }

    /// <summary>
    /// Read-only value of the destination object property. Used by the PropertyGrid control.
    /// </summary>
    /// <value></value>
    /// <remarks></remarks>
    [System.ComponentModel.ReadOnly(true)]
    [XmlElement("DestinationValue")]
    public string DestinationValueString
    {
      get
      {
        return (StringSupport.GetDisplayValue(DestinationValue));
      }
      set
      {
      }
    }

    /// <summary>
    /// Compare this object to another object to determine their relative values.
    /// </summary>
    /// <param name="other">An object to compare with this object.</param>
    /// <returns>Integer that indicates the relative values of the two objects: less than zero means this object is less than the other, zero means this object and the another are equal, greater than zero means this object is greater than the other.</returns>
    public int CompareTo(DataComparerResult other)
    {
      // Orders results by display name without regard to case, not by path.
      return (string.Compare(PropertyDisplayName, other.PropertyDisplayName, true));
    }

    [XmlIgnore]
    public DataComparerChangeType ChangeType
    {
      get
      {
        return (_ChangeType);
      }
      set
      {
        _ChangeType = value;
      }
    }
    private DataComparerChangeType _ChangeType;

    [System.ComponentModel.ReadOnly(true)]
    [XmlElement("ChangeType")]
    public string ChangeTypeString
    {
      get
      {
        // The enum is written as a resource-resolved string, so ChangeType itself is not restored
        // from XML.
        return (StringSupport.ResolveString(Resources.DataComparer.ResourceManager, ChangeType));
      }
      set
      {
      }
    }
  }
}
