using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace CALSANEX.Support
{
  /// <summary>
  /// A <see cref="CALSANEX.Support.DataComparerResult"/> collection.
  /// </summary>
  [global::System.Serializable]
  [System.Xml.Serialization.XmlRoot("Results")]
  public class DataComparerResultCollection : Collection<DataComparerResult>
  {
    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="DataComparerResultCollection"/> class.
    /// </summary>
    public DataComparerResultCollection() : base(new List<DataComparerResult>())
    {
    }
    #endregion

    #region Methods

    /// <summary>
    /// Adds the specified data.
    /// </summary>
    /// <param name="Path">The path.</param>
    /// <param name="PropertyName">The property name.</param>
    /// <param name="PropertyDisplayName">Display name of the property.</param>
    /// <param name="SourceValue">The source value.</param>
    /// <param name="DestinationValue">The destination value.</param>
    /// <returns>DataComparerResult.</returns>
    public DataComparerResult Add(String Path, String PropertyName, String PropertyDisplayName, Object SourceValue, Object DestinationValue)
    {
      // Plain Add always records a ValueChanged result.
      return Add(Path, PropertyName, PropertyDisplayName, SourceValue, DestinationValue, DataComparerChangeType.ValueChanged);
    }

    /// <summary>
    /// Adds the item added.
    /// </summary>
    /// <param name="Path">The path.</param>
    /// <param name="ItemDisplayName">Display name of the item.</param>
    /// <returns>DataComparerResult.</returns>
    public DataComparerResult ItemAdded(String Path, String ItemDisplayName)
    {
      // Added items use the display name for both names and empty values.
      return Add(Path, ItemDisplayName, ItemDisplayName, String.Empty, String.Empty, DataComparerChangeType.ItemAdded);
    }

    /// <summary>
    /// Adds the item removed.
    /// </summary>
    /// <param name="Path">The path.</param>
    /// <param name="ItemDisplayName">Display name of the item.</param>
    /// <returns>DataComparerResult.</returns>
    public DataComparerResult ItemRemoved(String Path, String ItemDisplayName)
    {
      // Removed items use the display name for both names and empty values.
      return Add(Path, ItemDisplayName, ItemDisplayName, String.Empty, String.Empty, DataComparerChangeType.ItemRemoved);
    }

    /// <summary>
    /// Adds the specified data.
    /// </summary>
    /// <param name="Path">The path.</param>
    /// <param name="PropertyName">The property name.</param>
    /// <param name="PropertyDisplayName">Display name of the property.</param>
    /// <param name="SourceValue">The source value.</param>
    /// <param name="DestinationValue">The destination value.</param>
    /// <param name="ChangeType">Type of the change.</param>
    /// <returns>DataComparerResult.</returns>
    public DataComparerResult Add(String Path, String PropertyName, String PropertyDisplayName, Object SourceValue, Object DestinationValue, DataComparerChangeType ChangeType)
    {
      DataComparerResult item = new DataComparerResult()
      {
        Path = Path,
        PropertyName = PropertyName,
        PropertyDisplayName = PropertyDisplayName,
        SourceValue = SourceValue,
        DestinationValue = DestinationValue,
        ChangeType = ChangeType
      };

      // Appends to the end, without sorting.
      this.Add(item);
      return item;
    }

    /// <summary>
    /// Sorts this instance.
    /// </summary>
    public void Sort()
    {
      ((System.Collections.Generic.List<DataComparerResult>)(this.Items)).Sort();
    }
    #endregion
  }
}
