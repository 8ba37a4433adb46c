/*
 * Wraps WMI ManagementObject results in a list-backed collection that can be built empty, from a
 * ManagementObjectCollection query result or from an array, and turned back into an array.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Management;

namespace CALSANEX.Support
{
 [Serializable]
 public class AdvancedManagementObjectCollection : Collection<ManagementObject>
 {
  #region Constructors

  public AdvancedManagementObjectCollection() : base ( new List<ManagementObject>() ) { }

  public AdvancedManagementObjectCollection ( ManagementObjectCollection results ) : base ( new List<ManagementObject>() )
  {
   // Adds each object in the order the query result enumerates them.
   foreach ( ManagementObject value in results ) Add ( value );
  }

  public AdvancedManagementObjectCollection ( ManagementObject [] results ) : base ( new List<ManagementObject>() )
  {
   foreach ( ManagementObject value in results ) Add ( value );
  }

  #endregion

  #region Public Methods

  public ManagementObject [] ToArray()
  {
   ManagementObject [] value = new ManagementObject [ Items.Count ];
   // The array is sized from the current count, so CopyTo fills it exactly from index 0.
   this.CopyTo ( value, 0 );
   return value;
  }

  #endregion
 }
}
