using System;

namespace CALSANEX.Support
{
  /// <summary>
  /// A <see cref="DataComparerResult"/> grouping.
  /// </summary>
  [global::System.Serializable]
  public class DataComparerResultGroup : IComparable<DataComparerResultGroup>
  {
    #region Fields

    /// <summary>
    /// Starts as empty rather than null.
    /// </summary>
    private String _Path = "";
    private DataComparerResultCollection _Results = new DataComparerResultCollection();
    #endregion

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="DataComparerResultGroup"/> class.
    /// </summary>
    public DataComparerResultGroup() { }

    /// <summary>
    /// Initializes a new instance of the <see cref="DataComparerResultGroup"/> class.
    /// </summary>
    /// <param name="Path">The group path.</param>
    public DataComparerResultGroup(String Path)
    {
      this.Path = Path;
    }
    #endregion

    #region Properties

    /// <summary>
    /// The full path to this property.
    /// </summary>
    /// <value>The object path.</value>
    /// <remarks>This value is set throughout a comparision.</remarks>
    public String Path { get { return _Path; } set { _Path = value; } }

    /// <summary>
    /// The collection of results.
    /// </summary>
    [System.Xml.Serialization.XmlArrayItem("Result")]
    public DataComparerResultCollection Results { get { return _Results; } set { _Results = value; } }
    #endregion

    #region IComparable<DataComparerResultGroup> Members

    /// <summary>
    /// Compares the current object with another object of the same type.
    /// </summary>
    /// <param name="other">An object to compare with this object.</param>
    /// <returns>System.Int32.</returns>
    public int CompareTo(DataComparerResultGroup other)
    {
      // Ignores case; throws if other is null.
      return String.Compare(this.Path, other.Path, true);
    }
    #endregion
  }
}
