namespace CALSANEX.Support
{

  using System;
  using System.ComponentModel;

  /// <summary>
  /// Put on a property to override the resource keys used for its display name, description and
  /// category.
  /// </summary>
  [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
  [Serializable()]
  public class GlobalizedPropertyAttribute : Attribute
  {
    /// <summary>
    /// Constructs the globalized property attribute.
    /// </summary>
    public GlobalizedPropertyAttribute()
    {
    }

    /// <summary>
    /// Returns the globalized property attribute for the given property
    /// </summary>
    /// <param name="property">The property to resolve for</param>
    /// <returns>The globalized property attribute or null.</returns>
    public static GlobalizedPropertyAttribute GetAttribute(PropertyDescriptor property)
    {
      if (property == null)
      {
        return null;
      }

      // The first matching attribute is returned; AllowMultiple is false, so there is at most one.
      foreach (Attribute attribute in property.Attributes)
      {
        if (attribute is GlobalizedPropertyAttribute)
        {
          return (GlobalizedPropertyAttribute)attribute;
        }
      }

      return null;
    }

    /// <summary>
    /// This property specifies the resource name to use for the property display name.
    /// </summary>
    public string DisplayNameResourceName
    {
      get
      {
        return _DisplayNameResourceName;
      }
      set
      {
        _DisplayNameResourceName = value;
      }
    }
    /// <summary>
    /// Empty means the property name is used as the key for the display name.
    /// </summary>
    private string _DisplayNameResourceName = string.Empty;

    /// <summary>
    /// This property specifies the resource name to use for the property description.
    /// </summary>
    public string DescriptionResourceName
    {
      get
      {
        return _DescriptionResourceName;
      }
      set
      {
        _DescriptionResourceName = value;
      }
    }
    /// <summary>
    /// Empty means the key is the property name followed by "Description".
    /// </summary>
    private string _DescriptionResourceName = string.Empty;

    /// <summary>
    /// This property specifies the resource name to use for the property category.
    /// </summary>
    public string CategoryResourceName
    {
      get
      {
        return _CategoryResourceName;
      }
      set
      {
        _CategoryResourceName = value;
      }
    }
    /// <summary>
    /// Empty means the category is not translated.
    /// </summary>
    private string _CategoryResourceName = string.Empty;
  }
}
