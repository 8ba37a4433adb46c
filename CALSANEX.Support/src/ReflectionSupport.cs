using System;
using System.ComponentModel;
using System.Reflection;
using System.Data.SqlTypes;
using System.Configuration.Install;
using System.Runtime.Serialization;
using System.Web.UI.WebControls;

namespace CALSANEX.Support
{
    /// <summary>
    /// Provides static methods for performing Reflection
    /// maniputations on types at runtime.
    /// </summary>
    public static class ReflectionSupport
    {
        /// <summary>
        /// Returns a string of the type name of the runtime object submitted.
        /// </summary>
        public static string GetTypeName(object value)
        {
            if (value != null)
                return value.GetType().Name;
            return "null";
        }

        /// <summary>
        /// Gets a string of the runtime type if not a serializable base type, otherwise, gets a 
        /// display friendly type name for the object.
        /// </summary>
        public static string GetTypeDisplayName(object value)
        {
            // Null fails the "is" test, so it reaches the next check and returns an empty string.
            // GetTypeName returns "null" instead.
            if (value is GlobalSerializableBase)
                return ((GlobalSerializableBase)value).GetTypeDisplayName();
            if (value == null)
                return string.Empty;
            return value.GetType().Name;
        }

        /// <summary>
        /// Updates the Browsable property at runtime.
        /// </summary>
        public static void SetPropertyBrowsable(object sourceObject, string propertyName, bool isBrowsable)
        {
            try
            {
                // TypeDescriptor caches descriptors per type, so this change applies to every
                // object of the source type, not only to sourceObject. An unknown propertyName
                // gives a null descriptor, and a null sourceObject fails here; both errors come
                // back wrapped in ReflectionSupportException.
                PropertyDescriptor descriptor = TypeDescriptor.GetProperties(sourceObject.GetType())[propertyName];
                BrowsableAttribute attribute = null;
                foreach (Attribute attr in descriptor.Attributes)
                {
                    if (attr is BrowsableAttribute)
                    {
                        attribute = (BrowsableAttribute)attr;
                        break;
                    }
                }

                if (attribute == null)
                {
                    // This depends on AttributeCollection keeping its attributes in a private
                    // field named "_attributes". If that field is not found, fieldInfo is null and
                    // the call below fails, which is reported through the catch.
                    FieldInfo fieldInfo = descriptor.Attributes.GetType().GetField("_attributes",
                        BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.IgnoreCase);
                    Attribute[] attributes = (Attribute[])fieldInfo.GetValue(descriptor.Attributes);
                    // This path runs only when the property declares no BrowsableAttribute. The
                    // stored array is swapped for a copy that is one longer, with the new
                    // attribute at the end.
                    Array.Resize<Attribute>(ref attributes, attributes.Length + 1);
                    attributes[attributes.Length - 1] = new BrowsableAttribute(isBrowsable);
                    fieldInfo.SetValue(descriptor.Attributes, attributes);
                }
                else
                {
                    // The existing attribute's private "Browsable" field is overwritten in place.
                    // IgnoreCase lets the lookup match the field whatever its case.
                    FieldInfo fieldInfo = attribute.GetType().GetField("Browsable",
                            BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.IgnoreCase);
                    fieldInfo.SetValue(attribute, isBrowsable);
                }
            }
            catch (Exception ex)
            {
                string objectType = (sourceObject == null ? "null" : sourceObject.GetType().Name);
                throw new ReflectionSupportException(
                    string.Format(Resources.ReflectionSupport.SetPropertyBrowsableException, 
                    propertyName, objectType, ex.Message), ex);
            }
        }

        /// <summary>
        /// Updates the ReadOnly property at runtime.
        /// </summary>
        public static void SetPropertyReadOnly(object sourceObject, string propertyName, bool isReadOnly)
        {
            try
            {
                PropertyDescriptor descriptor = TypeDescriptor.GetProperties(sourceObject.GetType())[propertyName];
                ReadOnlyAttribute attribute = null;
                foreach (Attribute attr in descriptor.Attributes)
                {
                    if (attr is ReadOnlyAttribute)
                    {
                        attribute = (ReadOnlyAttribute)attr;
                        break;
                    }
                }

                if (attribute == null)
                {
                    // This uses the same private "_attributes" field as SetPropertyBrowsable. It
                    // appends a ReadOnlyAttribute when the property declares none.
                    FieldInfo fieldInfo = descriptor.Attributes.GetType().GetField("_attributes",
                        BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.IgnoreCase);
                    Attribute[] attributes = (Attribute[])fieldInfo.GetValue(descriptor.Attributes);
                    Array.Resize<Attribute>(ref attributes, attributes.Length + 1);
                    attributes[attributes.Length - 1] = new ReadOnlyAttribute(isReadOnly);
                    fieldInfo.SetValue(descriptor.Attributes, attributes);
                }
                else
                {
                    // The existing attribute's private "IsReadOnly" field is overwritten in place
                    // instead of replacing the attribute.
                    FieldInfo fieldInfo = attribute.GetType().GetField("IsReadOnly",
                            BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.IgnoreCase);
                    fieldInfo.SetValue(attribute, isReadOnly);
                }
            }
            catch (Exception ex)
            {
                string objectType = (sourceObject == null ? "null" : sourceObject.GetType().Name);
                throw new ReflectionSupportException(
                    string.Format(Resources.ReflectionSupport.SetPropertyReadOnlyException,
                    propertyName, objectType, ex.Message), ex);
            }
        }

        /// <summary>
        /// Generates a string containing the full name of the object including the namespace and
        /// the containing assembly name.
        /// </summary>
        public static string GetAssemblyQualifiedName(object value)
        {
            return GetAssemblyQualifiedName(value.GetType());
        }

        /// <summary>
        /// Generates a string containing the full name of the object including the namespace and
        /// the containing assembly name.
        /// </summary>
        public static string GetAssemblyQualifiedName(Type type)
        {
            // This uses the assembly's simple name only, without version, culture or key. For
            // example, type N.T in assembly Lib gives "N.T, Lib".
            return string.Format("{0}, {1}", type.FullName, type.Assembly.GetName().Name);
        }

        /// <summary>
        /// Gets a string containing the display name of the member defined by the attribute.
        /// </summary>
        public static string GetMemberDisplayName(object value, string memberName)
        {
            return GetMemberDisplayName(value, memberName, false);
        }

        /// <summary>
        /// Gets a string containing the display name of the member defined by the attribute.
        /// </summary>
        public static string GetMemberDisplayName(object value, string memberName, bool ignoreCase)
        {
            try
            {
                if (value == null)
                    throw new ArgumentException(Resources.ReflectionSupport.ObjectValueNullException);
                BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public;
                if (ignoreCase)
                    bindingFlags = bindingFlags | BindingFlags.IgnoreCase;
                // Only public instance fields and properties are searched, and the first match is
                // used.
                MemberInfo[] members = value.GetType().GetMember(memberName,
                    MemberTypes.Field | MemberTypes.Property, bindingFlags);
                if (members.Length == 0)
                    throw new ArgumentException(Resources.ReflectionSupport.GetDisplayNameMemberNotFoundException);
                MemberInfo member = members[0];
                PropertyDescriptorCollection collection = TypeDescriptor.GetProperties(value);
                // The descriptor lookup ignores case. Fields have no property descriptor, so they
                // fall back to the member's own name.
                PropertyDescriptor descriptor = collection.Find(member.Name, true);
                if (descriptor != null)
                    return descriptor.DisplayName;
                else
                    return member.Name;
            }
            catch (Exception ex)
            {
                throw new ReflectionSupportException(
                    string.Format(Resources.ReflectionSupport.GetDisplayNameException, memberName, ex.Message));
            }
        }

        /// <summary>
        /// Checks to see if a specific property exists in an object.
        /// </summary>
        public static bool GetPropertyExists(object value, string propertyName)
        {
            return GetPropertyExists(value, propertyName, false);
        }

        /// <summary>
        /// Checks to see if a specific property exists in an object.
        /// </summary>
        public static bool GetPropertyExists(object value, string propertyName, bool ignoreCase)
        {
            try
            {
                if (value == null)
                    throw new ArgumentException(Resources.ReflectionSupport.ObjectValueNullException);

                BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public;
                if (ignoreCase)
                    bindingFlags = bindingFlags | BindingFlags.IgnoreCase;
                // With ignoreCase, two properties whose names differ only in case make GetProperty
                // throw AmbiguousMatchException, which is wrapped like any other failure.
                return value.GetType().GetProperty(propertyName, bindingFlags) != null;
            }
            catch (Exception ex)
            {
                throw new ReflectionSupportException(
                    string.Format(Resources.ReflectionSupport.GetPropertyExistsException, propertyName, ex.Message));
            }
        }

        /// <summary>
        /// Gets the copyright message specified within the assembly attributes.
        /// </summary>
        public static string AssemblyCopyright 
        { 
            get 
            {
                // The executing assembly is this library, not the calling application.
                // EntryAssemblyCopyright reads the application's.
                object[] copyRights = Assembly.GetExecutingAssembly().GetCustomAttributes(
                    typeof(AssemblyCopyrightAttribute), true);
                if (copyRights == null || copyRights.Length == 0)
                    return string.Empty;
                return ((AssemblyCopyrightAttribute)copyRights[0]).Copyright;
            } 
        }

        /// <summary>
        /// Gets the copyright message specified within the entry assembly attributes.
        /// </summary>
        public static string EntryAssemblyCopyright
        {
            get
            {
                object[] copyRights = GetEntryAssembly().GetCustomAttributes(
                    typeof(AssemblyCopyrightAttribute), true);
                if (copyRights == null || copyRights.Length == 0)
                    return string.Empty;
                return ((AssemblyCopyrightAttribute)copyRights[0]).Copyright;
            }
        }

        /// <summary>
        /// Gets a reference to the toplevel web ASP.NET assembly, when executing within
        /// an ASP.NET process.
        /// Otherwise, returns Assembly.GetEntryAssembly().
        /// </summary>
        public static Assembly GetEntryAssembly()
        {
            // Outside ASP.NET hosting this is the plain entry assembly, which can be null when the
            // process was started by unmanaged code.
            if (System.Web.Hosting.HostingEnvironment.IsHosted == false)
                return Assembly.GetEntryAssembly();

            // With no current request or application instance, for example on a background thread,
            // the global.asax type is used instead.
            if (System.Web.HttpContext.Current != null &&
                System.Web.HttpContext.Current.ApplicationInstance != null)
            {
                Type type = System.Web.HttpContext.Current.ApplicationInstance.GetType();
                // Types that ASP.NET compiles from global.asax live in the "ASP" namespace.
                // Walking up the base types reaches the application's own class, so its assembly
                // is returned rather than the generated one.
                while (type != null && type.Namespace == "ASP")
                    type = type.BaseType;

                if (type != null)
                    return type.Assembly;
            }
            else
            {
                // no current HttpContext available
                // fall back to globa.asax assembly lookup mechanism
                return System.Web.Compilation.BuildManager.GetGlobalAsaxType().Assembly;
            }

            return null;
        }
    }

    /// <summary>
    /// Exception thrown by ReflectionSupport methods - all ReflectionSupport methods
    /// wrap their exceptions in and throw a ReflectionSupport exception.
    /// </summary>
    [Serializable]
    public class ReflectionSupportException : Exception
    {
        public ReflectionSupportException() { }
        public ReflectionSupportException(string message) : base(message) { }
        public ReflectionSupportException(string message, Exception inner) : base(message, inner) { }
        protected ReflectionSupportException(
          SerializationInfo info,
          StreamingContext context)
            : base(info, context) { }
    }
}
