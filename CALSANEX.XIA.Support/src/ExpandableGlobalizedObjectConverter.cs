/*
 * Shows GlobalizedObject values as text in property grids and keeps them expandable. ConvertTo
 * lets a ToString declared on the runtime type win. Otherwise it asks each of the object's
 * ResourceManagers for a display string and falls back to ToString. GetPropertiesSupported decides
 * expandability from the property being edited.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using CALSANEX.XIA.Support.Resources;

namespace CALSANEX.XIA.Support
{
	public class ExpandableGlobalizedObjectConverter : ExpandableObjectConverter
	{
	    /// <summary>
	    /// Any destination other than string, or any value that is not a GlobalizedObject, goes to
	    /// the base converter untouched.
	    /// </summary>
	    public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
	    {
	        if (destinationType != typeof(string) || (! (value is GlobalizedObject)))
	        {
	            return base.ConvertTo(context, culture, value, destinationType);
	        }

	        if (value == null)
	        {
	            return string.Empty;
	        }
	        
	        // do not override!
	        if (value.GetType().GetMethod("ToString").DeclaringType == value.GetType())
	        {
	            return Convert.ToString(value);
	        }

	        // first look for the class name
	        foreach (ResourceManager globalResourceManager in ((GlobalizedObject)value).ResourceManagers)
	        {
	            // For a type named Disk, each manager is tried with "Disk" first and then
	            // "DiskString" before the next manager is asked. The first key that resolves is
	            // returned.
	            string groupResourceKey = value.GetType().Name;
	            string itemResourceKey = $"{value.GetType().Name}String";

	            if (StringSupport.CanResolveString(globalResourceManager, groupResourceKey))
	            {
	                return StringSupport.ResolveString(globalResourceManager, groupResourceKey);
	            }

	            if (StringSupport.CanResolveString(globalResourceManager, itemResourceKey))
	            {
	                return StringSupport.ResolveString(globalResourceManager, itemResourceKey);
	            }
	        }

	        return Convert.ToString(value);
	    }

	    /// <summary>
	    /// A null context or descriptor allows expansion; otherwise only writable properties
	    /// expand.
	    /// </summary>
	    public override bool GetPropertiesSupported(ITypeDescriptorContext context)
	    {
	        if (context?.PropertyDescriptor == null)
	        {
	            return true;
	        }

	        return (! context.PropertyDescriptor.IsReadOnly);
	    }
	}
}
