using System;

namespace CALSANEX.Support
{
  /// <summary>
  /// Object holding the results of a <see cref="DataComparer"/> comparison.
  /// </summary>
  [global::System.Serializable]
  public class DataComparerResults : GlobalSerializableBase
  {
    #region Fields

    /// <summary>
    /// Starts as an empty collection so Results is never null after construction.
    /// </summary>
    private DataComparerResultCollection _Results = new DataComparerResultCollection();
    #endregion

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="DataComparerResults"/> class.
    /// </summary>
    public DataComparerResults() { }
    #endregion

    #region Methods (static)

    /// <summary>
    /// Converts an XML string into a <see cref="DataComparerResults"/> object.
    /// </summary>
    /// <param name="xml">The XML to convert.</param>
    /// <returns>A <see cref="DataComparerResults"/> object created from the specified XML.</returns>
    public static DataComparerResults FromXml(String xml)
    {
      // Results is serialized with each entry as a Result element.
      return ((DataComparerResults)XmlSerializationSupport.FromXml(xml, typeof(DataComparerResults)));
    }
    #endregion

    #region Methods (public)

    /// <summary>
    /// Clones the current object.
    /// </summary>
    /// <remarks>One-way recursive deep copy. Changes from the cloned object will have no impact on the source object.</remarks>
    /// <returns>A clone of the current object.</returns>
    public DataComparerResults Clone()
    {
      // The deep copy uses binary serialization, so every object reachable from here must be
      // serializable.
      return ((DataComparerResults)BinarySerializationSupport.Clone(this));
    }
    #endregion

    #region Properties

    /// <summary>
    /// The collection of differences.
    /// </summary>
    [System.Xml.Serialization.XmlArrayItem("Result")]
    public DataComparerResultCollection Results
    {
      get
      {
        return _Results;
      }
      set
      {
        _Results = value;
      }
    }

    /// <summary>
    /// The collection of difference result groups.
    /// </summary>
    [System.Xml.Serialization.XmlIgnore]
    public DataComparerResultGroupCollection ResultGroups
    {
      get
      {
        // Built fresh on each read, so changes to the groups do not flow back into Results.
        DataComparerResultGroupCollection result = new DataComparerResultGroupCollection();

        // divde group results
        foreach (DataComparerResult cr in this.Results)
        {
          // Add returns the existing group for a path, so results sharing a path go into one
          // group.
          result.Add(cr.Path).Results.Add(cr);
        }

        // Groups are ordered by path, ignoring case.
        result.Sort();

        return result;
      }
    }
    #endregion
  }
}
