/*
 * Type converter that lets a GlobalizedObject expand in a property grid while showing a localized
 * display string for it. Conversion to string first uses the object's own ToString override if it
 * has one. Failing that, it tries resource lookups across the object's resource managers, and then
 * plain ToString.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using System.CodeDom.Compiler;
using System.CodeDom;

namespace CALSANEX.Support
{
	public class ExpandableGlobalizedObjectConverter : ExpandableObjectConverter
	{
        #region Overrides
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, System.Type destinationType)
        {
			if(destinationType != typeof(string) || !(value is GlobalizedObject))
				return base.ConvertTo(context, culture, value, destinationType);
            else if(value == null)
                return string.Empty;
			else if(value.GetType().GetMethod("ToString").DeclaringType == value.GetType())
				return Convert.ToString(value);
			else
			{
                // Managers are tried in order and the first match returns. For a type named Foo,
                // each manager is asked for the key "Foo" and then for "FooString".
                foreach(ResourceManager resourceManager in ((GlobalizedObject)value).ResourceManagers)
                {
                    string implementationValue = value.GetType().Name;
                    string base64String = string.Format("{0}String", value.GetType().Name);

                    if(StringSupport.CanResolveString(resourceManager, implementationValue))
                        return StringSupport.ResolveString(resourceManager, implementationValue);
                    else if(StringSupport.CanResolveString(resourceManager, base64String))
                        return StringSupport.ResolveString(resourceManager, base64String);
                }

                return Convert.ToString(value);
			}
        }

        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            // With no property context the object always expands; otherwise read-only properties
            // are not expandable.
            if(context == null || context.PropertyDescriptor == null)
                return true;
            else
                return !context.PropertyDescriptor.IsReadOnly;
        }
        #endregion
	}
}
