/*
 * Implements ICustomTypeDescriptor so that property grids and other TypeDescriptor consumers see
 * display names, descriptions and categories looked up in embedded resources. ResourceManagers
 * builds its list lazily from GlobalizedClassAttribute entries and shares managers across
 * instances through HostingEnvironment.Cache, keyed by base name. GetProperties wraps each
 * browsable property in a GlobalizedPropertyDescriptor whose texts come from GetDisplayName,
 * GetDescription and GetCategory. Each of those falls back to the property's own metadata and logs
 * a warning. The remaining descriptor members pass straight to TypeDescriptor with
 * noCustomTypeDesc set, so they read the plain type metadata instead of calling back into this
 * object.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using System.Runtime.Serialization;
using System.Web.Hosting;
using System.Xml.Serialization;
using CALSANEX.XIA.Support.Resources;

namespace CALSANEX.XIA.Support
{
	/// <summary>
	/// Provides localization support using embedded resources to a class
	/// </summary>
	/// <remarks>
	/// <list type="bullet">
	/// <description>Attribute based using combination of PropertyDescription and ResourceManager</description>
	/// </list>
	/// </remarks>
	[Serializable]
	[DataContract]
	public abstract class GlobalizedObject : ICustomTypeDescriptor
	{
	    /// <summary>
	    /// Not serialized, so after binary deserialization it is null and is rebuilt on the next
	    /// access of ResourceManagers.
	    /// </summary>
	    [NonSerialized]
	    private Collection<ResourceManager> resourceManagers;
	    /// <summary>
	    /// Provides a collection of ResourceManager used to lookup embedded resources using the System.Resources.ResourceManager base class.<br />
	    /// Encapsulates a default collection specified by the GlobalizedClassAttribute<br />
	    /// <list type="bullet">
	    /// <description>The GlobalizedClassAttribute should only specify the base name of the ResourceManager so that resources can be retrived without extension for each culture files.</description>
	    /// <description>Descendant classes should override this field if using a custom collection of ResourceManager are required.<br />
	    /// To completely replace the ResourceManager this is done so by overriding the AddResourceManagers method instead of overriding this field.</description>
	    /// </list>
	    /// </summary>
	    /// <remarks>The collection of ResourceManager is inilialized the first time as needed</remarks>
	    [XmlIgnore]
	    [Browsable(false)]
	    [DataComparable(ValueType = DataComparableValueType.System)]
	    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	    public Collection<ResourceManager> ResourceManagers
	    {
	        get
	        {
	            if (resourceManagers != null) {
	                return resourceManagers;
				}

	            // Built once per instance. Later changes to the attributes or the cache do not
	            // affect an instance that has already built its list.
	            resourceManagers = new Collection<ResourceManager>();

	            foreach (GlobalizedClassAttribute attribute in GetType().GetCustomAttributes(typeof(GlobalizedClassAttribute), true))
	            {
	                // A cached manager is reused as is, without probing its resources again.
	                if (HostingEnvironment.Cache[attribute.ResourceManagerBaseName] is ResourceManager)
	                {
	                    resourceManagers.Add((ResourceManager)HostingEnvironment.Cache[attribute.ResourceManagerBaseName]);
	                }
	                else
	                {
	                    ResourceManager resourceManager = new ResourceManager(attribute.ResourceManagerBaseName, GetType().Assembly);
	                    // Probes the exact current UI culture and then the invariant culture,
	                    // without parent fallback. A manager is kept only if one of these sets
	                    // exists.
	                    ResourceSet resourceSet = resourceManager?.GetResourceSet(CultureInfo.CurrentUICulture, true, false);

	                    if (resourceSet == null)
	                    {
	                        resourceSet = resourceManager?.GetResourceSet(CultureInfo.InvariantCulture, true, false);
	                    }

	                    if (resourceSet == null)
	                    {
	                        // A base name with no resources is logged and skipped, not cached, so
	                        // the probe repeats for every new instance. The collection can end up
	                        // empty.
	                        DiagnosticsSupport.Log(
	                            string.Format(
	                                Resources.GlobalizedObject.ResourceManagerNotFoundWarning,
	                                attribute.ResourceManagerBaseName, 
	                                GetType().Name, 
	                                GetType().Assembly.FullName
	                            )
	                        );
	                    }
	                    else
	                    {   // if the resource manager can find the resource
	                        // The key is the base name alone, so any later type using the same
	                        // base name reuses this manager and its assembly.
	                        HostingEnvironment.Cache[attribute.ResourceManagerBaseName] = resourceManager;
	                        resourceManagers.Add(resourceManager);
	                    }
	                }
	            }

	            return resourceManagers;
	        }
	    }

		public string GetClassName()
		{
			// These pass-through members hand the instance to TypeDescriptor with noCustomTypeDesc
			// true, which returns plain metadata rather than this class's own answers.
			return TypeDescriptor.GetClassName(this, true);
		}
	    public AttributeCollection GetAttributes()
	    {
	        return TypeDescriptor.GetAttributes(this, true);
	    }

		public string GetComponentName()
		{
			return TypeDescriptor.GetComponentName(this, true);
	    }
		
	    public TypeConverter GetConverter()
		{
			return TypeDescriptor.GetConverter(this, true);
		}

		public EventDescriptor GetDefaultEvent()
		{
			return TypeDescriptor.GetDefaultEvent(this, true);
		}

		public PropertyDescriptor GetDefaultProperty()
		{
			return TypeDescriptor.GetDefaultProperty(this, true);
		}

		public object GetEditor(Type editorBaseType)
		{
			return TypeDescriptor.GetEditor(this, editorBaseType, true);
		}

		public EventDescriptorCollection GetEvents(Attribute[] attributes)
		{
			return TypeDescriptor.GetEvents(this, attributes, true);
		}

		public EventDescriptorCollection GetEvents()
		{
			return TypeDescriptor.GetEvents(this, true);
	    }
		
	    /// <summary>
	    /// Cached for unfiltered calls; a call with an attribute filter is built each time.
	    /// </summary>
	    [NonSerialized]
	    private PropertyDescriptorCollection localizedProperties;
	    public PropertyDescriptorCollection GetProperties()
		{
	        return GetProperties(null);
		}
		public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			// Only the unfiltered result is cached; a call with filter attributes rebuilds its
			// list every time.
			if (attributes == null && localizedProperties != null)
			{
				return localizedProperties;
			}

			PropertyDescriptorCollection baseProperties = TypeDescriptor.GetProperties(this, attributes, true);
			PropertyDescriptorCollection result = new PropertyDescriptorCollection(null);

			foreach (PropertyDescriptor property in baseProperties)
			{
				// Non-browsable properties are kept unchanged, without lookups or warnings,
				// because grids do not show them.
				if (!property.IsBrowsable)
				{
					result.Add(property);
					continue;
				}

				GlobalizedPropertyAttribute attribute = GlobalizedPropertyAttribute.GetAttribute(property);

	            string globalizedDisplayName = GetDisplayName(property, attribute);
	            string globalizedDescription = GetDescription(property, attribute);
	            string globalizedCategory = GetCategory(property, attribute);

	            result.Add(
	                new GlobalizedPropertyDescriptor(property, globalizedDisplayName, globalizedDescription, globalizedCategory)
	            );
			}

			if (attributes == null)
			{
				// Kept for the instance's lifetime, so a change of UI culture after the first call
				// is not reflected in the cached texts.
				localizedProperties = result;
			}
			return result;
		}

	    private string GetDisplayName(PropertyDescriptor property, GlobalizedPropertyAttribute attribute)
	    {
	        // The key is the attribute's DisplayNameResourceName when set, else the property name.
	        // A property Capacity without the attribute is looked up as "Capacity".
	        string propertyName = (
	            attribute == null || string.IsNullOrEmpty(attribute.DisplayNameResourceName)
	        ) ? property.Name : attribute.DisplayNameResourceName;

	        foreach (ResourceManager globalResourceManager in ResourceManagers)
	        {
	            string globalizedDisplayName = globalResourceManager.GetString(propertyName);

	            // Managers are asked in collection order. An empty string counts as missing, and
	            // the next manager is asked.
	            if (!string.IsNullOrEmpty(globalizedDisplayName))
	            {
	                return globalizedDisplayName;
	            }
	        }

	        DiagnosticsSupport.Log(
	            string.Format(
	                Resources.GlobalizedObject.DisplayNameNotFoundWarning,
	                property.Name,
	                GetType().Name,
	                GetType().Assembly.FullName
	            )
	        );

	        // Falls back to the wrapped descriptor's own display name after logging.
	        return property.DisplayName;
	    }

	    private string GetDescription(PropertyDescriptor property, GlobalizedPropertyAttribute attribute)
	    {
	        // The default key appends "Description": the property Capacity is looked up as
	        // "CapacityDescription".
	        string propertyName = (
	            attribute == null || string.IsNullOrEmpty(attribute.DescriptionResourceName)
	        ) ? $"{property.Name}Description" : attribute.DescriptionResourceName;

	        foreach (ResourceManager globalResourceManager in ResourceManagers)
	        {
	            string globalizedDescription = globalResourceManager.GetString(propertyName);

	            if (!string.IsNullOrEmpty(globalizedDescription))
	            {
	                return globalizedDescription;
	            }
	        }

	        DiagnosticsSupport.Log(
	            string.Format(
	                Resources.GlobalizedObject.DescriptionNotFoundWarning,
	                property.Name,
	                GetType().Name,
	                GetType().Assembly.FullName
	            )
	        );

	        return property.Description;
	    }

	    private string GetCategory(PropertyDescriptor property, GlobalizedPropertyAttribute attribute)
	    {
	        string propertyName = (attribute == null) ? string.Empty : attribute.CategoryResourceName;

	        // Categories are localized only when the attribute names a key. Otherwise the original
	        // category is returned with no warning.
	        if (string.IsNullOrEmpty(propertyName))
	        {
	            return property.Category;
	        }

	        foreach (ResourceManager globalResourceManager in ResourceManagers)
	        {
	            string globalizedCategory = globalResourceManager.GetString(propertyName);

	            if (!string.IsNullOrEmpty(globalizedCategory))
	            {
	                return globalizedCategory;
	            }
	        }

	        // Unlike the other two warnings, this one also reports the key that failed.
	        DiagnosticsSupport.Log(
	            string.Format(
	                Resources.GlobalizedObject.CategoryNotFoundWarning, 
	                property.Name, 
	                propertyName, 
	                GetType().Name, 
	                GetType().Assembly.FullName
	            )
	        );

	        return property.Category;
	    }

	    /// <summary>
	    /// Returns this instance, so grid edits through any descriptor apply to this object.
	    /// </summary>
	    public object GetPropertyOwner(PropertyDescriptor property)
		{
			return this;
		}
	}
}
