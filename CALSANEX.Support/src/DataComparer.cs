/*
 * Walks two objects of the same type property by property via reflection and records each
 * difference in ComparisonResults. StatusChanged is raised for every recorded difference and, when
 * Debug is on, for progress. The public Compare clears earlier results, then the private recursive
 * Compare reads each property's DataComparableAttribute to decide what to do with it. A property
 * can be skipped, converted to string or plain text, compared as a scalar, compared as a list
 * whose items are matched by a key property, or recursed into with a longer path. Matching
 * IDataComparable checksums short-cut whole objects or values, and errors are wrapped in
 * DataComparerException naming the failing property and path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using CALSANEX.Support.Resources;

namespace CALSANEX.Support
{
 public class DataComparer
 {
  #region Events

  /// <summary>
  /// The message is either a formatted progress line or a recorded result's ToString.
  /// </summary>
  public delegate void StatusChangedEventHandler ( object sender, string message );
  public event StatusChangedEventHandler StatusChanged;

  #endregion

  #region Private Fields

  /// <summary>
  /// Holds the differences from the latest Compare; the public Compare clears its Results list, so
  /// results do not accumulate across calls.
  /// </summary>
  private DataComparerResults _ComparisonResults = new DataComparerResults();
  /// <summary>
  /// Starts on when a debugger is attached at construction; it enables the extra per-object and
  /// per-property status messages.
  /// </summary>
  private bool _Debug = Debugger.IsAttached;

  #endregion

  #region Public Properties

  public DataComparerResults ComparisonResults
  {
   get { return _ComparisonResults; }
   set { _ComparisonResults = value; }
  }

  public bool Debug
  {
   get { return _Debug; }
   set { _Debug = value; }
  }

  #endregion

  #region Public Methods

  public void Compare ( object source, object destination )
  {
   OnStatusChanged ( Resources.DataComparer.ComparisionStarting );
   // Cleared before validation, so a call that then throws still leaves the earlier results gone.
   ComparisonResults.Results.Clear();

   // Reference equality: passing the same instance, or two nulls, is rejected.
   if ( source == destination )
    throw new ArgumentException ( Resources.DataComparer.SourceDestinationSameException );

   // The root comparison starts with an empty path; nested section headers build the path from
   // there.
   Compare ( string.Empty, source, destination );

   OnStatusChanged ( Resources.DataComparer.ComparisonComplete );
  }

  /// <summary>
  /// Recursive worker; path is the display path of the current object and is used in result entries
  /// and error messages.
  /// </summary>
  private void Compare ( string path, object source, object destination )
  {
   if ( source == null )
    throw new ArgumentException ( Resources.DataComparer.SourceNullException );

   if ( destination == null )
    throw new ArgumentException ( Resources.DataComparer.DestinationNullException );

   // Exact runtime types must match, so a derived instance is rejected against its base type.
   if ( source.GetType() != destination.GetType() )
    throw new ArgumentException ( string.Format ( Resources.DataComparer.SourceAndDestinationMismatchException,
     ReflectionSupport.GetTypeDisplayName ( source ),
     ReflectionSupport.GetTypeDisplayName ( destination ) ) );

   // The object-level attribute comes from the source's class only; an ignored category skips the
   // whole object without recording anything.
   if ( IsPropertyIgnored ( source, GetAttribute ( source ) ) )
   {
    if ( Debug ) OnStatusChanged ( string.Format ( Resources.DataComparer.ObjectBypassed, source.GetType().Name ) );
    return;
   }

   if ( Debug ) OnStatusChanged ( string.Format ( Resources.DataComparer.ReadingObject, path, source.GetType().Name ) );

   // If the same object then can be done quickly
   if ( IsChecksumMatch ( source, destination )) return;

   // All public properties returned by GetProperties are visited, including indexers, whose read
   // fails and is wrapped.
   PropertyInfo[] properties = source.GetType().GetProperties();

   foreach ( PropertyInfo property in properties )
   {
    try
    {
     string displayName = GetDisplayName ( source, property );
     DataComparableAttribute propertyAttribute = GetAttribute ( property );

     if ( IsPropertyIgnored ( source, propertyAttribute ))
     {
      if ( Debug ) OnStatusChanged ( string.Format ( Resources.DataComparer.PropertyBypassed, displayName, source.GetType().Name ) );
      continue;
     }

     // Skips properties whose current source value is a ResourceManager; a null source value gives
     // a null type and is not skipped here.
     if ( IgnoreType ( GetPropertyValue ( source, property )?.GetType() )) continue;

     if ( Debug ) OnStatusChanged ( string.Format ( Resources.DataComparer.ReadingProperty, displayName ) ) ;

     Object sourceValue = GetPropertyValue ( source, property );
     Object destinationValue = GetPropertyValue ( destination, property );

     // CompareAsString replaces both values with their ToString text so the string branch below
     // compares them; null stays null.
     if ( propertyAttribute.CompareAsString )
     {
      sourceValue = sourceValue?.ToString();
      destinationValue = destinationValue?.ToString();
     }

     // IsHtml reduces both values to plain text through HtmlSupport.HtmlToText, so differences in
     // markup alone are not compared.
     if ( propertyAttribute.IsHtml )
     {
      sourceValue = HtmlSupport.HtmlToText ( sourceValue.ToString() );
      destinationValue = HtmlSupport.HtmlToText ( destinationValue.ToString() );
     }

     // Comparable forms turn byte or bool arrays, enums, versions and string or value-type lists
     // into strings, and null into an empty string, so a null source value takes the string
     // branch.
     Object sourceComparableValue = GetComparableValue ( sourceValue );
     Object destinationComparableValue = GetComparableValue ( destinationValue );

     // Checksums are tested on the raw values, not the comparable forms; matching non-empty
     // checksums skip this property.
     if (IsChecksumMatch(sourceValue, destinationValue))
      continue;

     // Any value whose comparable form is a string ends here: the destination is converted with
     // Convert.ToString, and the comparable forms are recorded on mismatch.
     if ( sourceComparableValue is string )
     {
      if ( ! StringSupport.Equals (( string ) sourceComparableValue, Convert.ToString ( destinationComparableValue ) ) )
      {
       DataComparerResult result = ComparisonResults.Results.Add ( path, property.Name, displayName, sourceComparableValue, destinationComparableValue );
       OnStatusChanged ( result.ToString());
      }

      continue;
     }

     // The remaining value types are compared with Equals on the raw boxed values, which are
     // recorded unconverted.
     if ( sourceValue.GetType().IsValueType )
     {
      if ( ! sourceValue.Equals ( destinationValue ))
      {
       DataComparerResult result = ComparisonResults.Results.Add ( path, property.Name, displayName, sourceValue, destinationValue );
       OnStatusChanged ( result.ToString());
      }

      continue;
     }

     // Lists of reference items need CollectionIndex to name the key property used to pair items;
     // without it the comparison stops with DataComparerException.
     if ( sourceValue is IList )
     {
      if ( string.IsNullOrEmpty ( propertyAttribute.CollectionIndex ) )
       throw new DataComparerException ( string.Format ( Resources.DataComparer.CollectionIndexNotConfigured, property.Name, path ));

      List<object> sourceList = DataComparerSupport.ReconstructList ( sourceValue );
      List<object> destinationList = DataComparerSupport.ReconstructList ( destinationValue );
      string currentPath = path;

      // A section header appends the property's display name to the path with PathFormat, or
      // starts the path at the root.
      if ( propertyAttribute.IsSectionHeader )
      {
       if ( ! string.IsNullOrEmpty ( path )) currentPath = string.Format ( Resources.DataComparer.PathFormat, path, displayName );
       else currentPath = displayName;
      }

      // The first pass pairs items by key, recurses into each pair and reports source-only keys as
      // removed; the reversed pass only reports destination-only keys as added. Example: source
      // keys {A, B} and destination keys {B, C} give B compared, A removed and C added.
      CompareLists ( sourceList, destinationList, propertyAttribute, false, currentPath );
      CompareLists ( destinationList, sourceList, propertyAttribute, true, currentPath );
      continue;
     }

     // Any other reference value is a nested object; its path follows the same section-header rule
     // as lists.
     var newPath = path;

     if ( propertyAttribute.IsSectionHeader )
     {
      if ( ! string.IsNullOrEmpty ( newPath )) newPath = string.Format ( Resources.DataComparer.PathFormat, newPath, displayName );
      else newPath = displayName;
     }

     if ( Debug ) OnStatusChanged ( string.Format ( Resources.DataComparer.RecursingPath, newPath ));

     // A missing destination object is recorded as one difference under the parent path instead of
     // recursing, since the recursive call rejects null.
     if ( destinationValue == null )
     {
      DataComparerResult result = ComparisonResults.Results.Add ( path, property.Name, displayName, sourceComparableValue, destinationComparableValue );
      OnStatusChanged ( result.ToString());
      continue;
     }

     Compare ( newPath, sourceValue, destinationValue );
    }
    catch ( Exception exception )
    {
     // Every failure, including those from deeper recursion, is wrapped again, so nested errors
     // arrive as a chain of DataComparerException, each naming its property and path.
     throw new DataComparerException ( string.Format ( Resources.DataComparer.ReadingPropertyException, property.Name, path, exception.Message ), exception );
    }
   }
  }

  /// <summary>
  /// True when the effective category, taken from the attribute or chosen by another property of
  /// source, is one of the seven that are never compared.
  /// </summary>
  public bool IsPropertyIgnored ( object source, DataComparableAttribute attribute )
  {
   DataComparableValueType valueType = GetPropertyValueType ( source, attribute );

   if ( valueType == DataComparableValueType.BackingVariable ) return true;
   if ( valueType == DataComparableValueType.Binary ) return true;
   if ( valueType == DataComparableValueType.Display ) return true;
   if ( valueType == DataComparableValueType.ImageBinary ) return true;
   if ( valueType == DataComparableValueType.Shortcut ) return true;
   if ( valueType == DataComparableValueType.System ) return true;
   if ( valueType == DataComparableValueType.Volatile ) return true;

   return false;
  }

  public static DataComparableValueType GetPropertyValueType ( object source, DataComparableAttribute attribute )
  {
   // The attribute's static category is used unless ValueTypePropertyName names a property on
   // source whose value picks the category for each instance.
   DataComparableValueType valueType = attribute.ValueType;
   if ( string.IsNullOrEmpty ( attribute.ValueTypePropertyName )) return valueType;

   // Get the property that determines the data value type
   PropertyInfo property = source.GetType().GetProperty ( attribute.ValueTypePropertyName );
   // The named property must exist, be non-null and hold a DataComparableValueType; otherwise an
   // ArgumentException says which rule failed.
   if ( property == null ) throw new ArgumentException ( string.Format ( Resources.DataComparer.ValueTypePropertyNotFound, attribute.ValueTypePropertyName ));

   var propertyValue = GetPropertyValue ( source, property );
   if ( propertyValue == null ) throw new ArgumentException ( string.Format ( Resources.DataComparer.ValueTypePropertyNull, attribute.ValueTypePropertyName ));
   if ( propertyValue is DataComparableValueType == false ) throw new ArgumentException ( string.Format ( Resources.DataComparer.ValueTypePropertyInvalidType, attribute.ValueTypePropertyName, propertyValue.GetType().Name ));

   valueType = ( DataComparableValueType ) GetPropertyValue ( source, property );
   return valueType;
  }

  private bool IsChecksumMatch ( object sourceValue, object destinationValue )
  {
   // Both values must implement IDataComparable; otherwise this reports no match and the normal
   // comparison continues.
   if ( !(sourceValue is IDataComparable) || !(destinationValue is IDataComparable))
    return false;
   
   var checksum1 = ((IDataComparable)sourceValue).CheckSum;
   var checksum2 = ((IDataComparable)destinationValue).CheckSum;

   // A null or empty source checksum never matches, so objects without a computed checksum are
   // always compared in full.
   return !string.IsNullOrEmpty(checksum1) && StringSupport.Equals(checksum1, checksum2 );
  }

  /// <summary>
  /// Pairs items by the string form of their CollectionIndex property; with reversed set, the roles
  /// are swapped and unmatched items are reported as additions without recursing.
  /// </summary>
  private void CompareLists ( List<object> sourceList, List<object> destinationList, DataComparableAttribute propertyAttribute, bool reversed, string listName )
  {
   try
   {
    foreach ( object sourceListItem in sourceList )
    {
     Object sourceListIndexValue = GetPropertyValue ( sourceListItem, propertyAttribute.CollectionIndex );
     // The key's string form labels the item unless CollectionDisplayField names another property
     // to show.
     string sourceListItemName = sourceListIndexValue.ToString();

     if ( ! string.IsNullOrEmpty ( propertyAttribute.CollectionDisplayField ))
      sourceListItemName = GetPropertyValue ( sourceListItem, propertyAttribute.CollectionDisplayField ).ToString();

     string path = string.Format ( Resources.DataComparer.PathFormat, listName, sourceListItemName );

     bool match = false;

     foreach ( object destinationListItem in destinationList )
     {
      Object destinationListIndexValue = GetPropertyValue ( destinationListItem, propertyAttribute.CollectionIndex );

      // Every destination item with an equal key is compared, so duplicate keys make one source
      // item be compared more than once.
      if ( StringSupport.Equals ( sourceListIndexValue.ToString(), destinationListIndexValue.ToString() ) )
      {
       if ( ! reversed ) Compare ( path, sourceListItem, destinationListItem );
       match = true;
      }
     }

     // A source item with no partner is recorded as removed in the forward pass; in the reversed
     // pass the same case means a destination item was added.
     if ( ! match )
     {
      DataComparerResult result;
      if ( ! reversed ) result = ComparisonResults.Results.ItemRemoved ( listName, sourceListItemName );
      else result = ComparisonResults.Results.ItemAdded ( listName, sourceListItemName );
      OnStatusChanged ( result.ToString());
     }
    }
   }
   catch ( Exception exception )
   {
    throw new DataComparerException ( string.Format ( Resources.DataComparer.ErrorComparingList, listName, exception.Message ), exception );
   }
  }

  /// <summary>
  /// Checks run in order and the first match wins, with flags enums resolved before the general
  /// enum case. Value-type generic lists become a comma-separated string of their non-null items,
  /// so List&lt;int&gt; {1, 2, 3} gives "1, 2, 3". Null becomes an empty string, and any other
  /// value is returned unchanged.
  /// </summary>
  public object GetComparableValue ( object value )
  {
   if ( value is bool[] ) return BinarySupport.ToHexString (( bool[] ) value );
   if ( value is byte[] ) return BinarySupport.ToHexString (( byte[] ) value );
   if ( value is Enum && EnumSupport.IsFlags (( Enum ) value )) return EnumSupport.ResolveFlags (( Enum ) value );
   if ( value is Enum ) return EnumSupport.ResolveEnumValue (( Enum ) value );
   if ( value is SerializableVersion ) return (( SerializableVersion ) value ).Value;
   if ( value is SerializableStringCollection ) return (( SerializableStringCollection ) value ).ToString();
   if ( value is SerializableIntegerCollection ) return (( SerializableIntegerCollection ) value ).ToCsv();
   if ( value is string [] ) return string.Join ( Environment.NewLine, ( string [] ) value );
   if ( value is Collection<string> ) return new SerializableStringCollection ( ( Collection<string> ) value ).ToCsv();
   if ( value is List<string> ) return new SerializableStringCollection ( ( List<string> ) value ).ToCsv();
   if ( value is IList && value.GetType().IsGenericType && value.GetType().GetGenericArguments()[0].IsValueType ) return DataComparerSupport.ValuesToString ( DataComparerSupport.ReconstructList ( value ) );

   if ( value == null ) return string.Empty;

   return value;
  }

  /// <summary>
  /// Types whose property values are never compared; only ResourceManager is listed.
  /// </summary>
  private bool IgnoreType ( Type type )
  {
   if (
    type == typeof ( System.Resources.ResourceManager ) )
    return true;

   return false;
  }

  /// <summary>
  /// Looks the property up by name on the runtime type and throws ArgumentException when it is
  /// absent.
  /// </summary>
  public static object GetPropertyValue ( object source, string propertyName )
  {
   PropertyInfo property = source.GetType().GetProperty ( propertyName );
   if ( property == null ) throw new ArgumentException ( string.Format ( Resources.DataComparer.PropertyNotFound, propertyName ) );
   return GetPropertyValue ( source, property );
  }

  public static object GetPropertyValue ( object source, PropertyInfo property )
  {
   try
   {
    // Reads with no index arguments, so an indexer throws here and the error is wrapped below.
    return property.GetValue ( source, null );
   }
   catch ( Exception exception )
   {
    throw new DataComparerException ( string.Format ( Resources.DataComparer.GetPropertyValueException, property.Name, source.GetType().Name, exception.Message ), exception );
   }
  }

  public static string GetDisplayName ( object source, string propertyName )
  {
   if ( source == null ) throw new ArgumentException ( string.Format ( Resources.DataComparer.GetDisplayNameObjectNull, propertyName ) );

   PropertyInfo propertyInformation = source.GetType().GetProperty ( propertyName );
   if ( propertyInformation == null ) throw new ArgumentException ( string.Format ( Resources.DataComparer.GetDisplayNamePropertyNotFound, propertyName, source.GetType().Name ) );

   return GetDisplayName ( source, propertyInformation );
  }

  /// <summary>
  /// Prefers the component-model display name, such as one set by DisplayNameAttribute, and falls
  /// back to the property name; Find ignores case.
  /// </summary>
  public static string GetDisplayName ( object source, PropertyInfo property )
  {
   PropertyDescriptorCollection propertyCollection = TypeDescriptor.GetProperties ( source );
   PropertyDescriptor propertyDiscriptor = propertyCollection.Find ( property.Name, true );
   if ( propertyDiscriptor != null ) return propertyDiscriptor.DisplayName;
   return property.Name;
  }

  public static string GetDescription ( object source, PropertyInfo property )
  {
   PropertyDescriptorCollection propertyCollection = TypeDescriptor.GetProperties ( source );
   PropertyDescriptor propertyDiscriptor = propertyCollection.Find ( property.Name, true );
   // Returns an empty string when no descriptor is found.
   if ( propertyDiscriptor != null ) return propertyDiscriptor.Description;
   return string.Empty;
  }

  public static DataComparableAttribute GetAttribute ( object source )
  {
   // Only attributes declared directly on the type are read (inherit false); a missing attribute
   // yields a fresh default instance.
   object[] customAttributes = source.GetType().GetCustomAttributes ( typeof ( DataComparableAttribute ), false );
   if ( customAttributes.Length == 0 ) return new DataComparableAttribute();
   return ( DataComparableAttribute ) customAttributes [0];
  }

  /// <summary>
  /// Lookup order is the attribute on the property, then on the property's declared type, then a
  /// default instance.
  /// </summary>
  public static DataComparableAttribute GetAttribute ( PropertyInfo property )
  {
   // If the property as an attribute then return it
   object[] customAttributes = property.GetCustomAttributes ( typeof ( DataComparableAttribute ), false );
   if ( customAttributes.Length > 0 ) return ( DataComparableAttribute ) customAttributes [0];

   // If the property type as an attribute then return it
   customAttributes = property.PropertyType.GetCustomAttributes ( typeof ( DataComparableAttribute ), false );
   if ( customAttributes.Length > 0 ) return ( DataComparableAttribute ) customAttributes [0];

   // Otherwise default
   return new DataComparableAttribute();
  }

  #endregion

  #region Protected Methods

  protected virtual void OnStatusChanged ( string message )
  {
   // Does nothing when there are no subscribers; derived classes can override it to intercept
   // every message.
   StatusChanged?.Invoke ( this, message );
  }

  #endregion
 }
}
