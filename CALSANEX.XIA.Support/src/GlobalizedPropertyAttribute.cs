/*
 * Marks a property with resource keys that replace the default lookups in GlobalizedObject. An
 * empty key means the default is used. GetAttribute finds the attribute on a descriptor at run
 * time.
 */
using System;
using System.ComponentModel;

namespace CALSANEX.XIA.Support
{
	/// <summary>
	/// Provides access to resource keys for a property descriptor
	/// </summary>
	[Serializable]
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
	public class GlobalizedPropertyAttribute : Attribute
	{
	    private string _DisplayNameResourceName = string.Empty;
	    private string _DescriptionResourceName = string.Empty;
	    private string _CategoryResourceName = string.Empty;

	    public GlobalizedPropertyAttribute()
	    {
	    }

	    /// <summary>
	    /// Null-safe. It returns the first attribute that is, or derives from, this type, or null
	    /// when there is none.
	    /// </summary>
	    public static GlobalizedPropertyAttribute GetAttribute(PropertyDescriptor property)
	    {
	        if (property == null)
	        {
	            return null;
	        }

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
	    /// Empty falls back to the property name as the key.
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
	    /// Empty falls back to the property name plus "Description".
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
	    /// Unlike the other two, empty means the category is not localized at all; there is no
	    /// default key.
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
	}
}
