using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Resources;

namespace CALSANEX.XIA.Support
{
  /// <summary>
  /// Class that compares two objects of the same type and determines the 
  /// differences between the objects using the conventions established by
  /// the DataComparableAttribute class.
  /// </summary>
  public class DataComparer
  {
    #region "Public Methods"
    /// <summary>
    /// Compare the source object with the destination object and detect all
    /// the changes.
    /// </summary>
    /// <param name="source">The source (old) object for the comparison.</param>
    /// <param name="destination">The destination (new) object for the comparison.</param>
    /// <remarks></remarks>
    public void Compare(object source, object destination)
    {
      // Earlier results are cleared before the same-reference check. A call that throws still
      // leaves the results empty.
      this.OnStatusChanged(Resources.DataComparer.ComparisionStarting);
      ComparisonResults.Results.Clear();
      // Reference equality only. Two distinct but equal objects are still compared.
      if (source == destination)
      {
        throw new ArgumentException(Resources.DataComparer.SourceDestinationSameException);
      }
      Compare(string.Empty, source, destination);
      this.OnStatusChanged(Resources.DataComparer.ComparisonComplete);
    }
    #endregion "Public Methods"

    #region "Public Properties"
    /// <summary>
    /// Collection of results of the comparison of the source and destination objects.
    /// </summary>
    /// <value></value>
    /// <remarks></remarks>
    public DataComparerResults ComparisonResults
    {
      get
      {
        return (_ComparisonResults);
      }
      set
      {
        _ComparisonResults = value;
      }
    }
    private DataComparerResults _ComparisonResults = new DataComparerResults();

    /// <summary>
    /// Indicates whether the comparer will provide debug level status messages.
    /// </summary>
    /// <value></value>
    /// <remarks></remarks>
    public bool Debug
    {
      get
      {
        return (_Debug);
      }
      set
      {
        _Debug = value;
      }
    }
    /// <summary>
    /// Defaults to verbose messages only when a debugger is attached.
    /// </summary>
    private bool _Debug = System.Diagnostics.Debugger.IsAttached;
    #endregion "Public Properties"

    #region "Public Methods"
    /// <summary>
    /// Determine whether a property should be ignored, using the logic inherent in the DataComparableAttribute class.
    /// </summary>
    /// <param name="source"></param>
    /// <param name="attribute"></param>
    /// <returns></returns>
    /// <remarks></remarks>
    public bool IsPropertyIgnored(object source, DataComparableAttribute attribute)
    {
      // Seven value types mark a property as ignored. Every other value type is compared.
      DataComparableValueType propertyValueType = GetPropertyValueType(source, attribute);
      if (propertyValueType == DataComparableValueType.BackingVariable)
      {
        return (true);
      }
      else if (propertyValueType == DataComparableValueType.Binary)
      {
        return (true);
      }
      else if (propertyValueType == DataComparableValueType.Display)
      {
        return (true);
      }
      else if (propertyValueType == DataComparableValueType.ImageBinary)
      {
        return (true);
      }
      else if (propertyValueType == DataComparableValueType.Shortcut)
      {
        return (true);
      }
      else if (propertyValueType == DataComparableValueType.System)
      {
        return (true);
      }
      else if (propertyValueType == DataComparableValueType.Volatile)
      {
        return (true);
      }
      return (false);
    }

    /// <summary>
    /// Evaluate an attribute for the property value type, possibly referring to another object's value type property.
    /// </summary>
    /// <param name="source"></param>
    /// <param name="attribute"></param>
    /// <returns></returns>
    /// <remarks></remarks>
    public static DataComparableValueType GetPropertyValueType(object source, DataComparableAttribute attribute)
    {
      DataComparableValueType value = attribute.ValueType;
      if (string.IsNullOrEmpty(attribute.ValueTypePropertyName))
      {
        return (value);
      }
      // The attribute can name a property of the source whose runtime value decides the value
      // type, so the same class can be compared or ignored per instance.
      PropertyInfo valueTypeProperty = source.GetType().GetProperty(attribute.ValueTypePropertyName);
      if (valueTypeProperty == null)
      {
        throw new ArgumentException(string.Format(Resources.DataComparer.ValueTypePropertyNotFound, attribute.ValueTypePropertyName));
      }
      object valueTypeValue = GetPropertyValue(source, valueTypeProperty);
      if (valueTypeValue == null)
      {
        throw new ArgumentException(string.Format(Resources.DataComparer.ValueTypePropertyNull, attribute.ValueTypePropertyName));
      }
      if (!(valueTypeValue is DataComparableValueType))
      {
        throw new ArgumentException(string.Format(Resources.DataComparer.ValueTypePropertyInvalidType, attribute.ValueTypePropertyName, valueTypeValue.GetType().Name));
      }
      // Reads the property a second time. The checks above were made on the first read.
      value = (DataComparableValueType)GetPropertyValue(source, valueTypeProperty);
      return (value);
    }

    /// <summary>
    /// Only IDataComparable values use the shortcut, and an empty source checksum never matches.
    /// The destination is assumed to be the same type as the source.
    /// </summary>
    private bool IsChecksumMatch(object sourceValue, object destinationValue)
    {
      if (!(sourceValue is IDataComparable) || !(destinationValue is IDataComparable))
      {
        return (false);
      }
      string sourceCheckSum = ((IDataComparable)sourceValue).CheckSum;
      string destinationCheckSum = ((IDataComparable)destinationValue).CheckSum;
      return (!string.IsNullOrEmpty(sourceCheckSum) && StringSupport.Equals(sourceCheckSum, destinationCheckSum));
    }
    #endregion "Public Methods"

    #region "Private Methods"
    /// <summary>
    /// Walks the public properties recursively. Strings are compared as text, value types with
    /// Equals, and lists by their index field. Any other property is recursed into with a possibly
    /// longer path.
    /// </summary>
    private void Compare(string path, object source, object destination)
    {
      if (source == null)
      {
        throw new ArgumentException(Resources.DataComparer.SourceNullException);
      }
      if (destination == null)
      {
        throw new ArgumentException(Resources.DataComparer.DestinationNullException);
      }
      // The exact runtime types must match. A subclass against its base type throws.
      if (source.GetType() != destination.GetType())
      {
        throw new ArgumentException(string.Format(Resources.DataComparer.SourceAndDestinationMismatch, source.GetType().Name, destination.GetType().Name));
      }
      // An attribute on the class itself can skip the whole object.
      if (IsPropertyIgnored(source, DataComparer.GetAttribute(source)))
      {
        if (Debug)
        {
          OnStatusChanged(string.Format(Resources.DataComparer.ObjectBypassed, source.GetType().Name));
        }
        return;
      }
      if (Debug)
      {
        OnStatusChanged(string.Format(Resources.DataComparer.ReadingObject, path, source.GetType().Name));
      }
      // A matching non-empty checksum is taken to mean no differences, and the properties are not
      // walked.
      if (IsChecksumMatch(source, destination))
      {
        return;
      }
      foreach (PropertyInfo property in source.GetType().GetProperties())
      {
        try
        {
          string displayName = GetDisplayName(source, property);
          DataComparableAttribute attribute = GetAttribute(property);
          if (IsPropertyIgnored(source, attribute))
          {
            if (Debug)
            {
              OnStatusChanged(string.Format(Resources.DataComparer.PropertyBypassed, displayName, source.GetType().Name));
            }
          }
          else if (IgnoreType(GetPropertyValue(source, property)?.GetType()))
          {
            continue;
          }
          else
          {
            if (Debug)
            {
              OnStatusChanged(string.Format(Resources.DataComparer.ReadingProperty, displayName));
            }
            object rawSourceValue = GetPropertyValue(source, property);
            object rawDestinationValue = GetPropertyValue(destination, property);
            // CompareAsString is applied first, and the IsHtml conversion works on its result.
            // The IsHtml conversion relies on non-null values.
            if (attribute.CompareAsString)
            {
              rawSourceValue = rawSourceValue?.ToString();
              rawDestinationValue = rawDestinationValue?.ToString();
            }
            if (attribute.IsHtml)
            {
              rawSourceValue = WebSupport.HtmlToText(rawSourceValue.ToString());
              rawDestinationValue = WebSupport.HtmlToText(rawDestinationValue.ToString());
            }
            // Arrays, enums, string collections and value-type lists become strings, so most of
            // them are handled by the string branch.
            object sourceValue = GetComparableValue(rawSourceValue);
            object destinationValue = GetComparableValue(rawDestinationValue);
            if (IsChecksumMatch(rawSourceValue, rawDestinationValue))
            {
              continue;
            }
            else if (sourceValue is string)
            {
              if (!StringSupport.Equals((string)sourceValue, Convert.ToString(destinationValue)))
              {
                DataComparerResult result = this.ComparisonResults.Results.Add(path, property.Name, displayName, sourceValue, destinationValue);
                OnStatusChanged(result.ToString());
              }
            }
            else if (rawSourceValue.GetType().IsValueType)
            {
              if (!rawSourceValue.Equals(rawDestinationValue))
              {
                DataComparerResult result = this.ComparisonResults.Results.Add(path, property.Name, displayName, rawSourceValue, rawDestinationValue);
                OnStatusChanged(result.ToString());
              }
            }
            else if (rawSourceValue is IList)
            {
              // Lists can only be matched item by item through a configured index property.
              if (string.IsNullOrEmpty(attribute.CollectionIndex))
              {
                throw new DataComparerException(string.Format(Resources.DataComparer.CollectionIndexNotConfigured, property.Name, path));
              }
              List<object> sourceList = DataComparerSupport.ReconstructList(rawSourceValue);
              List<object> destinationList = DataComparerSupport.ReconstructList(rawDestinationValue);
              string listName = path;
              if (attribute.IsSectionHeader)
              {
                if (!string.IsNullOrEmpty(path))
                {
                  listName = string.Format(Resources.DataComparer.PathFormat, path, displayName);
                }
                else
                {
                  listName = displayName;
                }
              }
              // The first pass compares matched items and records removals. The second, reversed
              // pass only records additions.
              this.CompareLists(sourceList, destinationList, attribute, false, listName);
              this.CompareLists(destinationList, sourceList, attribute, true, listName);
            }
            else
            {
              // A property marked as a section header adds its display name to the path, giving
              // the form set by PathFormat.
              string newPath = path;
              if (attribute.IsSectionHeader)
              {
                if (!string.IsNullOrEmpty(newPath))
                {
                  newPath = string.Format(Resources.DataComparer.PathFormat, newPath, displayName);
                }
                else
                {
                  newPath = displayName;
                }
              }
              if (Debug)
              {
                OnStatusChanged(string.Format(Resources.DataComparer.RecursingPath, newPath));
              }
              if (rawDestinationValue == null)
              {
                DataComparerResult result = this.ComparisonResults.Results.Add(path, property.Name, displayName, sourceValue, destinationValue);
                OnStatusChanged(result.ToString());
                continue;
              }
              this.Compare(newPath, rawSourceValue, rawDestinationValue);
            }
          }
        }
        catch (Exception ex)
        {
          // Wraps every failure with the property name and path. Nested failures end up wrapped
          // once for each level.
          throw new DataComparerException(string.Format(Resources.DataComparer.ReadingPropertyException, property.Name, path, ex.Message), ex);
        }
      }
    }

    /// <summary>
    /// Use informational hints to compare the values of one collection with another.
    /// </summary>
    /// <param name="sourceList">The first collection.</param>
    /// <param name="destinationList">The second collection.</param>
    /// <param name="propertyAttribute">The model used for comparison, i.e. data comparable attribute.</param>
    /// <param name="reversed">Control the verbiage of the resulting status message, relative to the position of the lists in the argument list.</param>
    /// <param name="listName">The name of the list for reporting.</param>
    /// <remarks></remarks>
    private void CompareLists(List<object> sourceList, List<object> destinationList, DataComparableAttribute propertyAttribute, bool reversed, string listName)
    {
      // Items are matched by the string form of their index value. Every destination item with an
      // equal index is compared, so duplicate indexes cause repeated comparisons.
      try
      {
        foreach (object sourceValue in sourceList)
        {
          object sourceIndexValue = GetPropertyValue(sourceValue, propertyAttribute.CollectionIndex);
          string displayNameValue = sourceIndexValue.ToString();
          // The display field changes only the label. Matching still uses CollectionIndex.
          if (!string.IsNullOrEmpty(propertyAttribute.CollectionDisplayField))
          {
            displayNameValue = GetPropertyValue(sourceValue, propertyAttribute.CollectionDisplayField).ToString();
          }
          string newPath = string.Format(Resources.DataComparer.PathFormat, listName, displayNameValue);
          bool matchFound = false;
          foreach (object destinationValue in destinationList)
          {
            object destinationIndexValue = GetPropertyValue(destinationValue, propertyAttribute.CollectionIndex);
            if (StringSupport.Equals(sourceIndexValue.ToString(), destinationIndexValue.ToString()))
            {
              if (!reversed)
              {
                Compare(newPath, sourceValue, destinationValue);
              }
              matchFound = true;
            }
          }
          if (!matchFound)
          {
            DataComparerResult result;
            if (!reversed)
            {
              result = this.ComparisonResults.Results.ItemRemoved(listName, displayNameValue);
              OnStatusChanged(result.ToString());
            }
            else
            {
              result = this.ComparisonResults.Results.ItemAdded(listName, displayNameValue);
              OnStatusChanged(result.ToString());
            }
          }
        }
      }
      catch (Exception ex)
      {
        throw new DataComparerException(string.Format(Resources.DataComparer.ErrorComparingList, listName, ex.Message), ex);
      }
    }

    /// <summary>
    /// Convert a value to comparable type.
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    /// <remarks></remarks>
    public object GetComparableValue(object value)
    {
      // The order matters. Flags enums must be tested before the general enum case, and null falls
      // through to an empty string.
      if (value is bool[])
      {
        return (BinarySupport.ToHexString((bool[])value));
      }
      else if (value is byte[])
      {
        return (BinarySupport.ToHexString((byte[])value));
      }
      else if (value is Enum && EnumSupport.IsFlags((Enum)value))
      {
        return (EnumSupport.ResolveFlags((Enum)value));
      }
      else if (value is Enum)
      {
        return (EnumSupport.ResolveEnumValue((Enum)value));
      }
      else if (value is SerializableVersion)
      {
        return (((SerializableVersion)value).Value);
      }
      else if (value is SerializableStringCollection)
      {
        return (((SerializableStringCollection)value).ToString());
      }
      else if (value is SerializableIntegerCollection)
      {
        return (((SerializableIntegerCollection)value).ToCsv());
      }
      else if (value is string[])
      {
        return (string.Join(Environment.NewLine, (string[])value));
      }
      else if (value is System.Collections.ObjectModel.Collection<string>)
      {
        return (new SerializableStringCollection((System.Collections.ObjectModel.Collection<string>)value).ToCsv());
      }
      else if (value is List<string>)
      {
        return (new SerializableStringCollection((List<string>)value).ToCsv());
      }
      else if (value is IList && value.GetType().IsGenericType && value.GetType().GetGenericArguments()[0].IsValueType)
      {
        return (DataComparerSupport.ValuesToString(DataComparerSupport.ReconstructList(value)));
      }
      else if (value == null)
      {
        return (string.Empty);
      }
      return (value);
    }
    #endregion "Private Methods"

    #region "Events"
    public delegate void StatusChangedEventHandler(object sender, string message);
    /// <summary>
    /// Event that indicates some important status, such as the beginning or end
    /// of the comparison, description of a property that was discovered, or a set
    /// difference found in a collection.
    /// </summary>
    public event StatusChangedEventHandler StatusChanged;

    protected virtual void OnStatusChanged(string message)
    {
      if (StatusChanged != null)
      {
        StatusChanged(this, message);
      }
    }
    #endregion "Events"

    #region "Shared Methods"
    /// <summary>
    /// ResourceManager properties are skipped because they hold resources, not data to compare.
    /// </summary>
    private bool IgnoreType(Type type)
    {
      if (type == typeof(System.Resources.ResourceManager))
      {
        return (true);
      }
      return (false);
    }

    /// <summary>
    /// Helper function to retrieve a property value by name.
    /// </summary>
    /// <param name="source"></param>
    /// <param name="propertyName"></param>
    /// <returns></returns>
    /// <remarks></remarks>
    public static object GetPropertyValue(object source, string propertyName)
    {
      // Finds a public instance property by exact name. An unknown name throws.
      PropertyInfo property = source.GetType().GetProperty(propertyName);
      if (property == null)
      {
        throw new ArgumentException(string.Format(Resources.DataComparer.PropertyNotFound, propertyName));
      }
      return (GetPropertyValue(source, property));
    }

    /// <summary>
    /// Helper function to retrieve a property value.
    /// </summary>
    /// <param name="source"></param>
    /// <param name="property"></param>
    /// <returns></returns>
    /// <remarks></remarks>
    public static object GetPropertyValue(object source, PropertyInfo property)
    {
      try
      {
        return (property.GetValue(source, null));
      }
      catch (Exception ex)
      {
        throw new DataComparerException(string.Format(Resources.DataComparer.GetPropertyValueException, property.Name, source.GetType().Name, ex.Message), ex);
      }
    }

    /// <summary>
    /// Use a type descriptor to determine the display name of a property value.
    /// </summary>
    /// <param name="source"></param>
    /// <param name="propertyName"></param>
    /// <returns></returns>
    /// <remarks></remarks>
    public static string GetDisplayName(object source, string propertyName)
    {
      if (source == null)
      {
        throw new ArgumentException(string.Format(Resources.DataComparer.GetDisplayNameObjectNull, propertyName));
      }
      PropertyInfo property = source.GetType().GetProperty(propertyName);
      if (property == null)
      {
        throw new ArgumentException(string.Format(Resources.DataComparer.GetDisplayNamePropertyNotFound, propertyName, source.GetType().Name));
      }
      return (GetDisplayName(source, property));
    }

    /// <summary>
    /// Use a type descriptor to determine the display name of a property value.
    /// </summary>
    /// <param name="source"></param>
    /// <param name="property"></param>
    /// <returns></returns>
    /// <remarks></remarks>
    public static string GetDisplayName(object source, PropertyInfo property)
    {
      // The descriptor lookup ignores case. Without a descriptor, the property name is used.
      PropertyDescriptor propertyDescriptor = TypeDescriptor.GetProperties(source).Find(property.Name, true);
      if (propertyDescriptor != null)
      {
        return (propertyDescriptor.DisplayName);
      }
      return (property.Name);
    }

    /// <summary>
    /// Use a type descriptor to help determine the description of a property for the purposes of the results of a comparison operation.
    /// </summary>
    /// <param name="source"></param>
    /// <param name="property"></param>
    /// <returns></returns>
    /// <remarks></remarks>
    public static string GetDescription(object source, PropertyInfo property)
    {
      PropertyDescriptor propertyDescriptor = TypeDescriptor.GetProperties(source).Find(property.Name, true);
      if (propertyDescriptor != null)
      {
        return (propertyDescriptor.Description);
      }
      return (string.Empty);
    }

    /// <summary>
    /// Return the instructions that contain the manner in which this object is
    /// to be compared to another one.
    /// </summary>
    /// <param name="source"></param>
    /// <returns></returns>
    /// <remarks></remarks>
    public static DataComparableAttribute GetAttribute(object source)
    {
      // Inherited attributes are not considered. A missing attribute gives the default settings.
      object[] sourceAttributes = source.GetType().GetCustomAttributes(typeof(DataComparableAttribute), false);
      if (sourceAttributes.Length == 0)
      {
        // No attribute, return the default attribute.
        return (new DataComparableAttribute());
      }
      return ((DataComparableAttribute)sourceAttributes[0]);
    }

    /// <summary>
    /// Return the instructions that contain the manner in which this object is to
    /// be compared to another one.
    /// </summary>
    /// <param name="property"></param>
    /// <returns></returns>
    /// <remarks></remarks>
    public static DataComparableAttribute GetAttribute(PropertyInfo property)
    {
      // An attribute on the property wins over one on the property's type, and both win over the
      // default.
      object[] sourceAttributes = property.GetCustomAttributes(typeof(DataComparableAttribute), false);
      if (sourceAttributes.Length > 0)
      {
        return ((DataComparableAttribute)sourceAttributes[0]);
      }
      object[] typeAttributes = property.PropertyType.GetCustomAttributes(typeof(DataComparableAttribute), false);
      if (typeAttributes.Length > 0)
      {
        return ((DataComparableAttribute)typeAttributes[0]);
      }
      // No attribute, return the default attribute.
      return (new DataComparableAttribute());
    }
    #endregion "Shared Methods"
  }

  public class DataComparerSupport
  {
    /// <summary>Overload that uses a comma as the delimiter.</summary>
    internal static string ValuesToString(IList<object> Values)
    {
      return (ValuesToString(Values, ", "));
    }

    /// <summary>
    /// Turn a generic list of values into a string using the delimiter.
    /// </summary>
    /// <param name="Values"></param>
    /// <param name="Delimiter"></param>
    /// <returns></returns>
    /// <remarks></remarks>
    internal static string ValuesToString(IList<object> Values, string Delimiter)
    {
      System.Text.StringBuilder b = new System.Text.StringBuilder();
      // Null entries are skipped without leaving an empty slot, so [1, null, 2] becomes "1, 2".
      foreach (object o in Values)
      {
        if (o != null)
        {
          if (b.Length > 0)
          {
            b.Append(Delimiter);
          }
          b.Append(o.ToString());
        }
      }
      return (b.ToString());
    }

    /// <summary>
    /// This function recreates the formerly strongly-typed values of a generic list, because when the generic list is passed to ComparisonResults.AddComparison, it is cast to an object, which is the parameter type.
    /// </summary>
    /// <param name="Value"></param>
    /// <returns></returns>
    /// <remarks></remarks>
    internal static List<object> ReconstructList(object Value)
    {
      try
      {
        if (Value.GetType().IsArray)
        {
          List<object> items = new List<object>();
          foreach (object item in (Array)Value)
          {
            items.Add(item);
          }
          return (items);
        }
        else
        {
          List<object> retval = new List<object>();
          // Reads Count and the integer indexer through reflection, so any type with those members
          // can be copied into a list.
          int c = (int)Value.GetType().GetProperty("Count").GetValue(Value, null);
          for (int i = 0; i < c; i++)
          {
            var item = Value.GetType().GetMethod("get_Item", new Type[] { typeof(int) }).Invoke(Value, new object[] { i });
            retval.Add(item);
          }
          return (retval);
        }
      }
      catch (Exception ex)
      {
        throw new DataComparerException(string.Format(Resources.DataComparer.ErrorReconstructingList, Value.GetType().Name, ex.Message), ex);
      }
    }
  }
}
