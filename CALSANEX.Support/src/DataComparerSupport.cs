/*
 * Helpers for DataComparer that join list values into a delimited string and, through reflection,
 * turn arrays or indexable collections into a List<object>.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Reflection;
using CALSANEX.Support.Resources;

namespace CALSANEX.Support
{
 public class DataComparerSupport
 {
  #region Jobs (enableautomationscheduling)

  internal static string ValuesToString ( IList<object> Values )
  {
   return ValuesToString(Values, ", ");
  }

  internal static string ValuesToString(IList<object> Values, string Delimiter)
  {
   StringBuilder sb = new StringBuilder( );

   foreach (var value in Values)
   {
    // Null items are skipped without leaving an empty slot, so {1, null, 2} gives "1, 2".
    if (value == null) continue;

    // The delimiter goes only between written items, never before the first.
    if (sb.Length > 0) sb.Append(Delimiter);

    sb.Append(value.ToString());
   }

   return sb.ToString( );
  }

  #endregion

  #region IList

  internal static List<object> ReconstructList ( object Value )
  {
   try
   {
    // Arrays are enumerated directly, and multidimensional arrays in row-major order.
    if ( Value.GetType().IsArray ) { List<object> items = new List<object> ( ); foreach ( object item in (Array) Value ) items.Add ( item ); return items; }

    List<object> list = new List<object> ( );
    // Other types must expose Count and an int indexer found as get_Item; a missing member fails
    // and is wrapped in DataComparerException.
    var count = (int) Value.GetType().GetProperty ( "Count" ).GetValue ( Value, null ) ;
    for ( int loop = 0; loop < count; loop++ ) list.Add ( Value.GetType().GetMethod ( "get_Item", new Type [1] { typeof ( int ) } ).Invoke ( Value, new object [1] { loop } ) );

    return list;
   }
   catch ( Exception exception )
   {
    throw new DataComparerException ( String.Format ( Resources.DataComparer.ErrorReconstructingList, Value.GetType().Name, exception.Message ), exception );
   }
  }

  #endregion
 }
}
