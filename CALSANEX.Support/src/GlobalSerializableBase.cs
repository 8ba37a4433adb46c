namespace CALSANEX.Support
{
  using System;
  using System.ComponentModel;
  using System.Resources;
  using System.Xml;
  using System.Xml.Serialization;

  /// <summary>Provides the base class for globalized serializable objects.</summary>
  [TypeConverter(typeof(ExpandableGlobalizedObjectConverter))]
  [Serializable()]
  public abstract class GlobalSerializableBase : GlobalizedObject
  {

    /// <summary>
    /// Constructs the global serializable base class.
    /// </summary>
    public GlobalSerializableBase()
    {
    }

    /// <summary>
    /// Makes an exact copy of this instance.
    /// </summary>
    /// <returns>The copy.</returns>
    public virtual GlobalSerializableBase Clone()
    {
      // The copy is made through binary serialization, so non-serialized fields such as resource
      // managers and namespaces come back in their initial state.
      return (GlobalSerializableBase)BinarySerializationSupport.Clone(this);
    }

    /// <summary>
    /// Outputs the XML representation of this object.
    /// </summary>
    /// <returns>The Xml.</returns>
    public virtual string ToXml()
    {
      return ToXml(false);
    }

    /// <summary>
    /// Outputs the XML representation of this object.
    /// </summary>
    public virtual string ToXml(bool sign)
    {
      // The trailing true here and false in SaveAs are passed unchanged to the XML helper; the two
      // outputs differ in that argument.
      return XmlSerializationSupport.ToXml(this, sign, XmlSerializationSupport.PrivateKey, true, Namespaces);
    }

    /// <summary>
    /// Outputs the binary representation of this object.
    /// </summary>
    public byte[] ToBinary()
    {
      return BinarySerializationSupport.ToBinary(this);
    }

    /// <summary>
    /// Outputs the Json representation of this object.
    /// </summary>
    /// <returns>The Json.</returns>
    public string ToJson()
    {
      return JsonSupport.ToJson(this);
    }

    /// <summary>
    /// Saves this object as XML to the given file.
    /// </summary>
    public virtual void SaveAs(string filename)
    {
      SaveAs(filename, false);
    }

    /// <summary>
    /// Saves this object as XML to the given file, optionally signed.
    /// </summary>
    public virtual void SaveAs(string filename, bool sign)
    {
      XmlSerializationSupport.SaveXml(filename, this, sign, XmlSerializationSupport.PrivateKey, false, Namespaces);
    }

    /// <summary>
    /// Saves this object in binary form to the given file.
    /// </summary>
    public void SaveAsBinaryFile(string filename)
    {
      BinarySerializationSupport.SaveAsBinaryFile(filename, this);
    }

    /// <summary>
    /// This method returns the type display name from the resource file. 
    /// </summary>
    public virtual string GetTypeDisplayName()
    {
      // The type name is the fallback and also forms the key; for example, type "Order" looks up
      // "OrderString".
      string classname = GetType().Name;
      string stringname = string.Format("{0}String", classname);
      foreach (ResourceManager manager in ResourceManagers)
      {
        if (StringSupport.CanResolveString(manager, stringname))
        {
          return StringSupport.ResolveString(manager, stringname);
        }
      }
      return classname;
    }

    #region Serialization Properties
    /// <summary>
    /// Gets or sets the XML namespaces declared when serializing this object.
    /// </summary>
    [XmlIgnore()]
    [Browsable(false)]
    [XmlNamespaceDeclarations()]
    [DataComparable(ValueType = DataComparableValueType.System)]
    [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public XmlSerializerNamespaces Namespaces
    {
      get
      {
        return _Namespaces;
      }
      set
      {
        _Namespaces = value;
      }
    }
    /// <summary>
    /// Namespaces are not binary serialized, so clones start with an empty set.
    /// </summary>
    [NonSerialized()]
    private XmlSerializerNamespaces _Namespaces = new XmlSerializerNamespaces();
    #endregion
  }
}
