using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace CALSANEX.Support
{
  /// <summary>
  /// A <see cref="CALSANEX.Support.DataComparerResultGroup"/> collection.
  /// </summary>
  [global::System.Serializable]
  public class DataComparerResultGroupCollection : Collection<DataComparerResultGroup>
  {
    #region Methods

    /// <summary>
    /// Adds the specified path to the collection.
    /// </summary>
    /// <param name="Path">The path.</param>
    /// <returns>The new (or existing) object.</returns>
    public DataComparerResultGroup Add(String Path)
    {
      // see if this object already exists
      if (FindByPath(Path) != null)
      {
        // A second lookup returns the same match; duplicates are never added.
        return FindByPath(Path);
      }

      // it does not exist, add a new object

      DataComparerResultGroup item = new DataComparerResultGroup(Path);
      // Goes through InsertItem, which rejects duplicates.
      this.Add(item);
      return item;
    }
    #endregion

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="DataComparerResultGroupCollection"/> class.
    /// </summary>
    public DataComparerResultGroupCollection() : base(new List<DataComparerResultGroup>())
    {
    }
    #endregion

    #region Methods (public)

    /// <summary>
    /// Sorts this instance.
    /// </summary>
    public void Sort()
    {
      ((System.Collections.Generic.List<DataComparerResultGroup>)(this.Items)).Sort();
    }
    #endregion

    #region Methods (protected)

    /// <summary>
    /// Inserts an element into the collection at the specified index.
    /// </summary>
    /// <param name="index">The zero-based index at which item should be inserted.</param>
    /// <param name="item">The object to insert.</param>
    protected override void InsertItem(Int32 index, DataComparerResultGroup item)
    {
      // Every insert path, including indexed insert, enforces unique paths.
      if (FindByPath(item.Path) != null)
      {
        // Duplicate paths are rejected with an exception.
        throw new ArgumentException(String.Format(Resources.DataComparer.DuplicateResultGroupDetected, item.Path));
      }

      base.InsertItem(index, item);
    }
    #endregion

    #region Methods (public)

    /// <summary>
    /// Finds the <see cref="DataComparerResultGroup"/> in the collection with the specified path.
    /// </summary>
    /// <param name="Path">The path to search for.</param>
    /// <returns>The found <see cref="DataComparerResultGroup"/>. If no object is found, <b>null</b> is returned.</returns>
    public DataComparerResultGroup FindByPath(String Path)
    {
      // Linear search over all groups.
      foreach (DataComparerResultGroup result in this)
      {
        // The match rule is StringSupport.Equals, while sorting ignores case.
        if (StringSupport.Equals(result.Path, Path))
        {
          return result;
        }
      }

      return null;
    }
    #endregion
  }
}
