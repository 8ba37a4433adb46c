/*
 * Holds a set of Month values with no duplicates and no Month.None, convertible to and from
 * delimited text. Parse splits text on a delimiter and adds every token that names a Month.
 * InsertItem drops None and repeated values. The TypeConverter lets a property grid edit the
 * collection as a comma-separated string that it parses and sorts, and display names come from the
 * current UI culture.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;
using System.Text;
using CALSANEX.Support.Resources;

namespace CALSANEX.Support
{
 [Serializable]
 [TypeConverter ( typeof ( SerializableMonthCollectionConverter ) )]
 [Editor ( typeof ( AdvancedCollectionEditor ), typeof ( UITypeEditor ) )]
 public class SerializableMonthCollection : Collection<Month>
 {
  #region Constructors

  /// <summary>
  /// Backed by List&lt;Month&gt; so InnerList can cast Items back for sorting and lookup.
  /// </summary>
  public SerializableMonthCollection ( ) : base ( new List<Month>() ) { }

  public SerializableMonthCollection ( SerializableStringCollection values ) : this ( )
  {
   Parse ( values ) ;
  }

  #endregion

  #region Public Methods

  public SerializableStringCollection ToDisplayNames ( )
  {
   SerializableStringCollection values = new SerializableStringCollection ( );
   foreach ( Month value in this.Items )
   {
    // The enum's integer value is passed to GetMonthName, which accepts only 1 to 13.
    values.Add ( CultureInfo.CurrentUICulture.DateTimeFormat.GetMonthName ( ( int ) value ) ) ;
   }
   return values ;
  }

  public SerializableMonthCollection Clone ( )
  {
   // Deep copy through binary serialization rather than a shared list.
   return ( SerializableMonthCollection ) BinarySerializationSupport.Clone ( this ) ;
  }

  #endregion

  #region Protected Methods

  /// <summary>
  /// Add and Insert both pass through here; None and repeated values are silently ignored, so
  /// adding March twice leaves one entry.
  /// </summary>
  protected override void InsertItem ( int index, Month item )
  {
   if ( item == Month.None ) return;
   if ( this.Contains ( item ) ) return;
   base.InsertItem ( index, item );
  }

  #endregion

  #region Protected Properties

  protected List<Month> InnerList { get { return ( List<Month> ) Items; } }

  #endregion

  #region Overridden Methods

  public override string ToString()
  {
   return ToString ( Environment.NewLine );
  }

  #endregion

  #region Public Methods

  public string ToString ( string delimiter )
  {
   StringBuilder stringBuilder = new StringBuilder();
   foreach ( Month value in InnerList )
   {
    if ( stringBuilder.Length > 0 ) stringBuilder.Append ( delimiter );
    stringBuilder.Append ( value.ToString() );
   }
   return stringBuilder.ToString();
  }

  public string ToCsv()
  {
   return ToString ( ", " );
  }

  #endregion

  #region Parse Methods

  public void Parse ( SerializableStringCollection values )
  {
   // Parses the string collection's ToString output using a newline delimiter.
   Parse ( values.ToString ( ), Environment.NewLine ) ;
  }

  public void Parse ( string source )
  {
   Parse ( source, Environment.NewLine );
  }

  public void Parse ( string source, string delimiter )
  {
   if ( string.IsNullOrEmpty ( source ) ) return;

   // Every delimiter becomes a line break so one split handles both; "January,March" with ","
   // yields the tokens "January" and "March".
   source = source.Replace ( delimiter, Environment.NewLine );
   source = StringSupport.StandardizeLineBreaks ( source );

   string [] values = source.Split ( new string [] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries ) ;
   foreach ( string value in values )
   {
    // Tokens that do not name a Month are skipped without error; Enum.Parse matches ignoring case.
    if ( EnumSupport.CanParse ( typeof ( Month ), value ) )
    {
     Month parsedValue = ( Month ) Enum.Parse ( typeof ( Month ), value, ignoreCase: true );
     Add ( parsedValue ) ;
    }
   }
  }

  #endregion

  #region Xml Serialization

  public string ToXml()
  {
   return XmlSerializationSupport.ToXml ( this ) ;
  }

  #endregion

  #region Sort Methods

  public void Sort()
  {
   // Sorts by the underlying enum value, not alphabetically.
   this.InnerList.Sort();
  }

  #endregion

  #region Contains Methods

  public bool Contains(Month value)
  {
   return this.InnerList.Contains(value);
  }


  #endregion
 }

 public class SerializableMonthCollectionConverter : TypeConverter
 {
  #region Constructors

  public SerializableMonthCollectionConverter ( ) { }

  #endregion

  #region Public Methods

  public override bool CanConvertFrom ( ITypeDescriptorContext context, Type sourceType )
  {
   // Adds string as a source type on top of what the base converter supports.
   if ( sourceType == typeof ( string ) ) return true;
   return base.CanConvertFrom ( context, sourceType );
  }

  #endregion

  #region Public Methods

  public override object ConvertFrom ( ITypeDescriptorContext context, CultureInfo culture, object value )
  {
   string source = value as string;
   // Non-string input gives an empty collection instead of an error.
   if ( source == null ) return new SerializableMonthCollection ( ) ;

   SerializableMonthCollection values = new SerializableMonthCollection();
   // Splits on commas and then sorts, so "March,January" becomes January, March.
   values.Parse ( source, delimiter : "," );
   values.Sort();
   return values;
  }

  public override object ConvertTo ( ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType )
  {
   // Writes the comma-space form, which ConvertFrom reads back.
   if ( destinationType == typeof ( string ) ) return ( ( SerializableMonthCollection ) value ).ToCsv ( );
   return base.ConvertTo ( context, culture, value, destinationType );
  }

  #endregion
 }
}
