using System;
using System.Reflection;
using System.ComponentModel;

using System.Web.Hosting;
using System.Web;

namespace CALSANEX.XIA.Support
{
	/// <summary>
	/// Class that contains different reflection functions
	/// </summary>
	public class ReflectionSupport
	{
		#region Methods

		/// <summary>
		/// Sets the read only flag of a property at runtime
		/// </summary>
		/// <param name="sourceObject"></param>
		/// <param name="propertyName"></param>
		/// <param name="isReadOnly"></param>
		public static void SetPropertyReadOnly(object sourceObject, string propertyName, bool isReadOnly)
		{
			try
			{
				// Throws if sourceObject is null or the property is not found, since descriptor is
				// then null; both end in the catch below.
				PropertyDescriptor descriptor	= TypeDescriptor.GetProperties(sourceObject.GetType())[propertyName];
				ReadOnlyAttribute	attribute	= null;

				//find the read only attribute of the property
				foreach (Attribute att in descriptor.Attributes)
				{
					if (att is ReadOnlyAttribute)
					{
						attribute = (ReadOnlyAttribute)att;
						break;
					}
				}

				//if the read only attribute was not found, try to insert it
				if (attribute == null)
				{
					// Reaches into the private "_attributes" array of the attribute collection; if
					// that field is absent, attributesField is null and this throws.
					FieldInfo attributesField		= descriptor.Attributes.GetType().GetField("_attributes", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.IgnoreCase);
					Attribute[] propertyAttributes	= (Attribute[])attributesField.GetValue(descriptor.Attributes);

					// The array is grown by one and the new ReadOnlyAttribute placed last, then
					// written back into the collection.
					Array.Resize(ref propertyAttributes, propertyAttributes.Length + 1);
					propertyAttributes.SetValue(new ReadOnlyAttribute(isReadOnly), propertyAttributes.Length - 1);
					attributesField.SetValue(descriptor.Attributes, propertyAttributes);
				}
				//otherwise just set its value
				else
				{
					// An existing ReadOnlyAttribute is changed in place through its private field,
					// which affects every holder of that attribute instance.
					attribute.GetType().GetField("IsReadOnly", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.IgnoreCase).SetValue(attribute, isReadOnly);
				}

			}
			catch (Exception exception)
			{
				string sourceType = sourceObject == null ? "null" : sourceObject.GetType().Name;

				throw new ReflectionSupportException(
					String.Format(
						Resources.ReflectionSupport.SetPropertyReadOnlyException, 
						propertyName, sourceType, exception.Message), exception);
			}
		}

		/// <summary>
		/// Returns a qualified assembly name for the type of the given object
		/// the value argument must not be null
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public static string GetAssemblyQualifiedName(object value)
		{
			return GetAssemblyQualifiedName(value.GetType());
		}

		/// <summary>
		/// Gets an assembly qualified name for the given type
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		public static string GetAssemblyQualifiedName(Type type)
		{
			// Unlike Type.AssemblyQualifiedName, this gives only the simple assembly name, without
			// version, culture or public key token.
			return String.Format("{0}, {1}", type.FullName, type.Assembly.GetName().Name);
		}

		/// <summary>
		/// Gets the display name for a member from the given value. As the reflection process is case-sensitive, the case is
		/// also.
		/// </summary>
		/// <param name="value"></param>
		/// <param name="memberName"></param>
		/// <returns></returns>
		public static string GetMemberDisplayName(object value, string memberName)
		{
			return GetMemberDisplayName(value, memberName, false);
		}

		/// <summary>
		/// Gets the display name for a member from the given value
		/// </summary>
		/// <param name="value"></param>
		/// <param name="memberName"></param>
		/// <param name="ignoreCase"></param>
		/// <returns></returns>
		public static string GetMemberDisplayName(object value, string memberName, bool ignoreCase)
		{
			try
			{
				if (value == null)
				{
					throw new ArgumentException(Resources.ReflectionSupport.ObjectValueNullException);
				}

				BindingFlags flags = BindingFlags.Public | BindingFlags.Instance;

				if (ignoreCase)
				{
					flags = flags | BindingFlags.IgnoreCase;
				}

				// Only public instance fields and properties are searched; when ignoreCase matches
				// several members, the first one returned is used.
				MemberInfo[] members = value.GetType().GetMember(memberName, MemberTypes.Field | MemberTypes.Property, flags);

				if (members.Length == 0)
				{
					throw new ArgumentException(Resources.ReflectionSupport.GetDisplayNameMemberNotFoundException);
				}

				MemberInfo member = members[0];
				// The descriptor lookup is case-insensitive on the exact member name; a field or
				// unlisted member falls back to its own name.
				PropertyDescriptor descriptor = TypeDescriptor.GetProperties(value).Find(member.Name, true);

				if (descriptor != null)
				{
					return descriptor.DisplayName;
				}

				return member.Name;
			}
			catch (Exception exception)
			{
				// The original exception is passed only as message text, not as inner exception.
				throw new ReflectionSupportException(
					String.Format(Resources.ReflectionSupport.GetDisplayNameException, memberName, exception.Message));
			}
		}

		public static bool GetPropertyExists(object value, string propertyName)
		{
			return GetPropertyExists(value, propertyName, false);
		}

		public static bool GetPropertyExists(object value, string propertyName, bool ignoreCase)
		{
			try
			{
				if (value == null)
				{
					throw new ArgumentException(Resources.ReflectionSupport.ObjectValueNullException);
				}

				BindingFlags flags = BindingFlags.Public | BindingFlags.Instance;

				if (ignoreCase)
				{
					flags = flags | BindingFlags.IgnoreCase;
				}
				// Throws AmbiguousMatchException when ignoreCase matches more than one property;
				// that becomes a ReflectionSupportException.
				PropertyInfo property = value.GetType().GetProperty(propertyName, flags);
				return property != null;
			}
			catch (Exception exception)
			{
				throw new ReflectionSupportException(
					String.Format(Resources.ReflectionSupport.GetPropertyExistsException, propertyName, exception.Message));
			}			
		}

		/// <summary>
		/// Returns the copyright attribute for current assembly
		/// </summary>
		public static string AssemblyCopyright
		{
			get
			{
				// Reads the assembly that contains this helper, not the caller's.
				Object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), true);

				if (attributes == null || attributes.Length == 0)
				{
					return String.Empty;
				}
				else
				{
					return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
				}
			}
		}

		/// <summary>
		/// Returns the copyright attribute for the entry assembly
		/// </summary>
		public static string EntryAssemblyCopyright
		{
			get
			{
				Assembly entryAssembly = GetEntryAssembly();

				if (entryAssembly == null)
				{
					return String.Empty;
				}

				Object[] attributes = entryAssembly.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), true);

				if (attributes == null || attributes.Length == 0)
				{
					return String.Empty;
				}
				else
				{
					return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
				}
			}
		}

		/// <summary>
		/// Gets the Entry Assembly even it is a web app.(note: HttpContext has to exist)
		/// </summary>
		/// <returns></returns>
		public static Assembly GetEntryAssembly()
		{
			// Outside ASP.NET hosting the normal entry assembly is used; it may itself be null.
			if (!HostingEnvironment.IsHosted)
			{
				return Assembly.GetEntryAssembly();
			}

			// HttpContext.Current is null when called from within 
			// BuildManager.CodeAssemblyBuild event or from 
			// Global.ascx Application_Init method
			if (HttpContext.Current == null || HttpContext.Current.ApplicationInstance == null)
			{
				return null;
			}

			Type type = HttpContext.Current.ApplicationInstance.GetType();

			// Skips the types in the "ASP" namespace to reach the application class they derive
			// from and return its assembly.
			while (type != null && type.Namespace == "ASP")
			{
				type = type.BaseType;
			}

			if (type == null)
				return null;

			return type.Assembly;
		}

		public static string GetTypeName(object value)
		{
			if (value == null)
			{
				return "null";
			}
			else
			{
				return value.GetType().Name;
			}
		}
		#endregion

	}
}
