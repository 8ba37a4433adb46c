using System;
using System.ComponentModel;

namespace CALSANEX.Support
{
  /// <summary>
  /// An object containing details about a Data Comparison.
  /// </summary>
  [global::System.Serializable]
  [System.Xml.Serialization.XmlRoot("Result")]
  public class DataComparerResult : IComparable<DataComparerResult>
  {
    #region Fields

    private String _Path = "";
    private String _PropertyName = "";
    private String _PropertyDisplayName = "";
    /// <summary>
    /// Values start as non-null placeholder objects until assigned.
    /// </summary>
    private Object _SourceValue = new Object();
    private Object _DestinationValue = new Object();
    private DataComparerChangeType _ChangeType;
    #endregion

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="DataComparerResult"/> class.
    /// </summary>
    public DataComparerResult() { }
    #endregion

    #region Methods

    /// <summary>
    /// Returns a <see cref="System.String" /> that represents this instance.
    /// </summary>
    /// <returns>A <see cref="System.String"/> that represents this instance.</returns>
    public override string ToString()
    {
      // Added and removed results show the display name and path; value changes show both values.
      switch (this.ChangeType)
      {
        case DataComparerChangeType.ValueChanged:
          return String.Format(Resources.DataComparer.ValueChangedSummary, FullPath, SourceValueString, DestinationValueString);
        case DataComparerChangeType.ItemAdded:
          return String.Format(Resources.DataComparer.ItemAddedSummary, PropertyDisplayName, Path);
        case DataComparerChangeType.ItemRemoved:
          return String.Format(Resources.DataComparer.ItemRemovedSummary, PropertyDisplayName, Path);
        default:
          // Unknown change types throw rather than return text.
          throw new ArgumentException(String.Format(Resources.DataComparer.UnknownChangeType, this.ChangeType));
      }
    }
    #endregion

    #region Properties

    /// <summary>
    /// The hierarchy path to the property.
    /// </summary>
    /// <value>The path.</value>
    public String Path { get { return _Path; } set { _Path = value; } }

    /// <summary>
    /// The full path to this property.
    /// </summary>
    /// <value>The full path to this property.</value>
    public String FullPath { get { return String.IsNullOrEmpty(Path) ? PropertyDisplayName : String.Format(Resources.DataComparer.PathFormat, Path, PropertyDisplayName); } }

    /// <summary>
    /// The name of the property with the difference.
    /// </summary>
    /// <value>The name of the property.</value>
    public String PropertyName { get { return _PropertyName; } set { _PropertyName = value; } }

    /// <summary>
    /// The override name of the property with the difference.
    /// </summary>
    /// <value>The name of the property.</value>
    public String PropertyDisplayName { get { return _PropertyDisplayName; } set { _PropertyDisplayName = value; } }

    /// <summary>
    /// The property value on the source object with the difference.
    /// </summary>
    /// <value>The value.</value>
    [System.Xml.Serialization.XmlIgnore()]
    public Object SourceValue { get { return _SourceValue; } set { _SourceValue = value; } }

    /// <summary>
    /// The property value on the destination object with the difference.
    /// </summary>
    /// <value>The value.</value>
    [System.Xml.Serialization.XmlIgnore()]
    public Object DestinationValue { get { return _DestinationValue; } set { _DestinationValue = value; } }

    /// <summary>
    /// The property value on the source object with the difference.
    /// </summary>
    [global::System.ComponentModel.ReadOnlyAttribute(true)]
    [System.Xml.Serialization.XmlElement("SourceValue")]
    public String SourceValueString { get { return Support.StringSupport.GetDisplayValue(SourceValue); } set { } }

    /// <summary>
    /// The property value on the destination object with the difference.
    /// </summary>
    [global::System.ComponentModel.ReadOnlyAttribute(true)]
    [System.Xml.Serialization.XmlElement("DestinationValue")]
    public String DestinationValueString { get { return Support.StringSupport.GetDisplayValue(DestinationValue); } set { } }
    #endregion

    #region IComparable<DataComparerResult> Members

    /// <summary>
    /// Compares the current object with another object of the same type.
    /// </summary>
    /// <param name="other">An object to compare with this object.</param>
    /// <returns>System.Int32.</returns>
    public int CompareTo(DataComparerResult other)
    {
      // Orders by display name ignoring case; throws if other is null.
      return String.Compare(this.PropertyDisplayName, other.PropertyDisplayName, true);
    }

    /// <summary>
    /// Gets or sets the type of the change.
    /// </summary>
    /// <value>The type of the change.</value>
    [System.Xml.Serialization.XmlIgnore]
    public DataComparerChangeType ChangeType { get { return _ChangeType; } set { _ChangeType = value; } }

    /// <summary>
    /// Gets or sets the type of the change.
    /// </summary>
    /// <value>The type of the change.</value>
    [global::System.ComponentModel.ReadOnlyAttribute(true)]
    [System.Xml.Serialization.XmlElement("ChangeType")]
    public String ChangeTypeString { get { return StringSupport.ResolveString(Support.Resources.DataComparer.ResourceManager, this.ChangeType); } set { } }
    #endregion
  }
}
