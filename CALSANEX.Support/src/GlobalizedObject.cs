namespace CALSANEX.Support
{
  using System;
  using System.Globalization;
  using System.Reflection;
  using System.Text;
  using System.ComponentModel;
  using System.Resources;
  using System.Xml.Serialization;
  using System.Collections.ObjectModel;
  using System.Runtime.Serialization;

  /// <summary>
  /// Provides globalized class support
  /// </summary>
  [DataContract]
  [Serializable()]
  public abstract class GlobalizedObject : ICustomTypeDescriptor
  {

    /// <summary>
    /// Initializes a new instance of the <see cref="GlobalizedObject"/> class.
    /// </summary>
    public GlobalizedObject()
    {
    }

    /// <summary>
    /// Validates the localization of all CALSANEX serializable objects within the assembly.
    /// </summary>
    /// <param name="assembly">The assembly to validate.</param>
    public static void ValidateLocalization(Assembly assembly)
    {
      // Any failure, including one already wrapped for a single type, is wrapped again with the
      // assembly name, so callers see one ArgumentException per assembly.
      try
      {
        foreach (Type type in assembly.GetTypes())
        {
          // The inner try ties each failure to the type that caused it before the outer handler
          // adds the assembly name.
          try
          {
            // Abstract classes can't be instatiated, so ignore
            if (type.IsAbstract)
            {
              continue;
            }

            // Only test serializable objects
            if (!type.IsSubclassOf(typeof(GlobalSerializableBase)))
            {
              continue;
            }

            // Activator.CreateInstance needs a public parameterless constructor; a concrete
            // subclass without one fails here and is reported as a localization error for that
            // type.
            GlobalSerializableBase serializableObject = (GlobalSerializableBase)Activator.CreateInstance(type);
            serializableObject.ValidateLocalizationInternal();
          }
          catch (Exception exception2)
          {
            throw new ArgumentException(string.Format(CALSANEX.Support.Resources.GlobalizedObject.ValidateLocalizationException,
              type.Name, exception2.Message), exception2);
          }
        }
      }
      catch (Exception exception)
      {
        // The assembly name is read here because a null assembly reaches this handler from the
        // GetTypes call above.
        string name = (assembly == null ? "null" : assembly.GetName().Name);
        throw new ArgumentException(string.Format(CALSANEX.Support.Resources.GlobalizedObject.ValidateLocalizationAssemblyException,
              name, exception.Message), exception);
      }
    }

    /// <summary>
    /// Validates the localization of this object.
    /// </summary>
    public void ValidateLocalization()
    {
      try
      {
        this.ValidateLocalizationInternal();
      }
      catch (Exception exception)
      {
        throw new ArgumentException(string.Format(CALSANEX.Support.Resources.GlobalizedObject.ValidateLocalizationException,
              GetType().Name, exception.Message), exception);
      }
    }

    /// <summary>
    /// Reading each browsable property's display name, description and category runs the resource
    /// lookups, so a lookup that throws surfaces here; missing entries are only logged, not thrown.
    /// </summary>
    private void ValidateLocalizationInternal()
    {
      // TypeDescriptor.GetProperties(this) routes through this object's ICustomTypeDescriptor, so
      // the globalized descriptors are the ones checked.
      PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(this);

      foreach (PropertyDescriptor property in properties)
      {
        if (property.IsBrowsable)
        {
          string name = property.Name;
          string displayName = property.DisplayName;
          string description = property.Description;
          string category = property.Category;
        }
      }
    }

    /// <summary>
    /// Tries to resolve global string based on the associated resource managers.
    /// </summary>
    /// <param name="value">The string value to resolve. This parameter can be null.</param>
    /// <returns>The value passed or the resolved global string.</returns>
    public string ResolveString(string value)
    {
      // The first resource manager that can resolve the value wins, so the order of
      // GlobalizedClass attributes decides precedence.
      foreach (ResourceManager resourceManager in ResourceManagers)
      {
        if (StringSupport.CanResolveString(resourceManager, value))
        {
          return StringSupport.ResolveString(resourceManager, value);
        }
      }
      return value;
    }

    /// <summary>
    /// Indicates whether this object has a global string for the argument provided.
    /// </summary>
    /// <param name="value">The string value. This parameter CANNOT be Nothing!</param>
    /// <returns>True if a global string is found; false otherwise.</returns>
    public bool CanResolveString(string value)
    {
      foreach (ResourceManager resourceManager in ResourceManagers)
      {
        if (StringSupport.CanResolveString(resourceManager, value))
        {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// This property gets the resource managers associated with this class.
    /// </summary>
    [XmlIgnore()]
    [Browsable(false)]
    [DataComparable(ValueType = DataComparableValueType.System)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Collection<ResourceManager> ResourceManagers
    {
      get
      {
        // The list is built once per instance and cached; resources added after first access are
        // not picked up.
        if (resourceManagers == null)
        {
          resourceManagers = new Collection<ResourceManager>();

          // Inherited attributes are included, so a subclass also searches the resource managers
          // named on its base classes.
          object[] attributes = GetType().GetCustomAttributes(typeof(GlobalizedClassAttribute), true);
          foreach (GlobalizedClassAttribute attribute in attributes)
          {
            // Under ASP.NET hosting a cached manager for the same base name is reused across
            // instances instead of building a new one.
            if (HostingEnvironmentSupport.IsSupported && GetCachedResourceManager(attribute.ResourceManagerBaseName) is ResourceManager)
            {
              resourceManagers.Add((ResourceManager)GetCachedResourceManager(attribute.ResourceManagerBaseName));
            }
            else
            {
              ResourceManager resourceManager = new ResourceManager(attribute.ResourceManagerBaseName, GetType().Assembly);
              // The current UI culture is tried first and the invariant culture second, only to
              // confirm the resource exists; the manager itself is kept whatever the culture.
              ResourceSet resourceSet = (resourceManager == null ? null : resourceManager.GetResourceSet(CultureInfo.CurrentUICulture, true, false));
              if (resourceSet == null)
              {
                resourceSet = (resourceManager == null ? null : resourceManager.GetResourceSet(CultureInfo.InvariantCulture, true, false));
              }
              // A base name with no resources is logged and skipped rather than thrown, so the
              // object still works with untranslated names.
              if (resourceSet == null)
              {
                DiagnosticsSupport.Log(string.Format(CALSANEX.Support.Resources.GlobalizedObject.ResourceManagerNotFoundWarning,
                  attribute.ResourceManagerBaseName, GetType().Name, GetType().Assembly.FullName));
              }
              else
              {
                // Only managers whose resources were found are cached, so a missing resource is
                // retried on the next instance.
                if (HostingEnvironmentSupport.IsSupported)
                {
                  SetCachedResourceManager(attribute.ResourceManagerBaseName, resourceManager);
                }
                resourceManagers.Add(resourceManager);
              }
            }
          }
        }
        return resourceManagers;
      }
    }
    /// <summary>
    /// Resource managers are not serialized; a deserialized or cloned object rebuilds the list on
    /// first access.
    /// </summary>
    [NonSerialized()]
    private Collection<ResourceManager> resourceManagers;

    private object GetCachedResourceManager(string name)
    {
      return System.Web.Hosting.HostingEnvironment.Cache[name];
    }

    private void SetCachedResourceManager(string name, ResourceManager resourceManager)
    {
      System.Web.Hosting.HostingEnvironment.Cache[name] = resourceManager;
    }

    #region ICustomTypeDescriptor Methods

    /// <summary>
    /// Returns the class name.
    /// </summary>
    /// <returns>A System.String that contains the fully qualified name of this object's class.</returns>
    public string GetClassName()
    {
      return TypeDescriptor.GetClassName(this, true);
    }

    /// <summary>
    /// Returns the attributes for this instance. Use GetProperties if this method fails.
    /// </summary>
    /// <returns>A System.ComponentModel.AttributeCollection with the set of attributes to return for
    /// this object, or null if there are no attributes.</returns>
    public AttributeCollection GetAttributes()
    {
      return TypeDescriptor.GetAttributes(this, true);
    }

    /// <summary>
    /// Returns the name of this instance of a component.
    /// </summary>
    /// <returns>The name of the object, or null if the object does not have a name.</returns>
    public string GetComponentName()
    {
      return TypeDescriptor.GetComponentName(this, true);
    }

    /// <summary>
    /// Returns a type converter for this instance.
    /// </summary>
    /// <returns>
    /// A System.ComponentModel.TypeConverter that is the converter for this object, or null if 
    /// there is no converter.
    /// </returns>
    public TypeConverter GetConverter()
    {
      return TypeDescriptor.GetConverter(this, true);
    }

    /// <summary>
    /// Returns the default event for this instance.
    /// </summary>
    /// <returns>An System.ComponentModel.EventDescriptor that represents the default event for this
    /// object,or null if this object does not have events.</returns>
    public EventDescriptor GetDefaultEvent()
    {
      return TypeDescriptor.GetDefaultEvent(this, true);
    }

    /// <summary>
    /// Returns the default property for this instance.
    /// </summary>
    /// <returns>A System.ComponentModel.PropertyDescriptor that represents the default property for
    /// this object, or null if this object does not have properties.</returns>
    public PropertyDescriptor GetDefaultProperty()
    {
      return TypeDescriptor.GetDefaultProperty(this, true);
    }

    /// <summary>
    /// Returns an editor of the specified type for this instance.
    /// </summary>
    /// <param name="editorBaseType">A System.Type that represents the editor for this object.</param>
    /// <returns>An System.Object of the specified type that is the editor for this object, or null if
    /// the editor cannot be found.</returns>
    public object GetEditor(Type editorBaseType)
    {
      return TypeDescriptor.GetEditor(this, editorBaseType, true);
    }

    /// <summary>
    /// Returns the events for this instance using the attribute array as a filter.
    /// </summary>
    /// <param name="attributes">An array of type System.Attribute that is used as a filter.</param>
    /// <returns>An System.ComponentModel.EventDescriptorCollection with the events that match the
    /// specified attributes for this object.</returns>
    public EventDescriptorCollection GetEvents(Attribute[] attributes)
    {
      return TypeDescriptor.GetEvents(this, attributes, true);
    }

    /// <summary>
    /// Returns the events for this instance.
    /// </summary>
    /// <returns>An System.ComponentModel.EventDescriptorCollection with the events for this object.</returns>
    public EventDescriptorCollection GetEvents()
    {
      return TypeDescriptor.GetEvents(this, true);
    }

    /// <summary>
    /// Returns the properties for this instance of a component.
    /// </summary>
    /// <returns>A System.ComponentModel.PropertyDescriptorCollection that represents the properties
    /// for this object, or null if this object does not have properties.</returns>
    public PropertyDescriptorCollection GetProperties()
    {
      return GetProperties(null);
    }

    /// <summary>
    /// Returns the globalized properties for this instance of a component using the attribute array
    /// as a filter.
    /// </summary>
    /// <param name="attributes">An array of type System.Attribute that is used as a filter.</param>
    /// <returns>A System.ComponentModel.PropertyDescriptorCollection with the properties that match
    /// the specified attributes for this object.</returns>
    public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
    {
      // The unfiltered result is cached and returned for later unfiltered calls; filtered calls
      // are built each time.
      if (attributes == null && localizedProperties != null)
      {
        return localizedProperties;
      }

      PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(this, attributes, true);
      PropertyDescriptorCollection result = new PropertyDescriptorCollection(null);
      foreach (PropertyDescriptor property in properties)
      {
        // Non-browsable properties are kept unchanged so that hidden properties still resolve
        // without resource lookups.
        if (property.IsBrowsable == false)
        {
          result.Add(property);
          continue;
        }

        GlobalizedPropertyAttribute attribute = GlobalizedPropertyAttribute.GetAttribute(property);
        string displayName = this.GetDisplayName(property, attribute);
        string description = this.GetDescription(property, attribute);
        string category = this.GetCategory(property, attribute);
        result.Add(new GlobalizedPropertyDescriptor(property, displayName, description, category));
      }
      if (attributes == null)
      {
        localizedProperties = result;
      }
      return result;
    }
    /// <summary>
    /// Not serialized, so copies rebuild the localized descriptors in the current UI culture.
    /// </summary>
    [NonSerialized()]
    private PropertyDescriptorCollection localizedProperties;

    private string GetDisplayName(PropertyDescriptor property, GlobalizedPropertyAttribute attribute)
    {
      // Without an explicit resource name, the property name itself is the resource key; for
      // example, property "Title" looks up "Title".
      string resourceName = (attribute == null || string.IsNullOrEmpty(attribute.DisplayNameResourceName)) ?
          property.Name : attribute.DisplayNameResourceName;

      foreach (ResourceManager resourceManager in ResourceManagers)
      {
        string value = resourceManager.GetString(resourceName);
        if (string.IsNullOrEmpty(value) == false)
        {
          return value;
        }
      }

      DiagnosticsSupport.Log(string.Format(CALSANEX.Support.Resources.GlobalizedObject.DisplayNameNotFoundWarning,
        property.Name, GetType().Name, GetType().Assembly.FullName));
      // When no manager has a non-empty string, the undecorated display name is used after a
      // warning is logged.
      return property.DisplayName;
    }

    private string GetDescription(PropertyDescriptor property, GlobalizedPropertyAttribute attribute)
    {
      // The default key appends "Description"; for example, property "Title" looks up
      // "TitleDescription".
      string resourceName = (attribute == null || string.IsNullOrEmpty(attribute.DescriptionResourceName)) ?
          string.Format("{0}Description", property.Name) : attribute.DescriptionResourceName;

      foreach (ResourceManager resourceManager in ResourceManagers)
      {
        string value = resourceManager.GetString(resourceName);
        if (string.IsNullOrEmpty(value) == false)
        {
          return value;
        }
      }

      DiagnosticsSupport.Log(string.Format(CALSANEX.Support.Resources.GlobalizedObject.DescriptionNotFoundWarning,
        property.Name, GetType().Name, GetType().Assembly.FullName));
      return property.Description;
    }

    private string GetCategory(PropertyDescriptor property, GlobalizedPropertyAttribute attribute)
    {
      // A category is translated only when a resource name is given explicitly; otherwise the
      // declared category is returned with no warning.
      string resourceName = (attribute == null ? string.Empty : attribute.CategoryResourceName);
      if (string.IsNullOrEmpty(resourceName))
      {
        return property.Category;
      }

      foreach (ResourceManager resourceManager in ResourceManagers)
      {
        string value = resourceManager.GetString(resourceName);
        if (string.IsNullOrEmpty(value) == false)
        {
          return value;
        }
      }

      DiagnosticsSupport.Log(string.Format(CALSANEX.Support.Resources.GlobalizedObject.CategoryNotFoundWarning,
        property.Name, resourceName, GetType().Name, GetType().Assembly.FullName));
      return property.Category;
    }

    /// <summary>
    /// Returns an object that contains the property described by the specified property, using the
    /// specified attributes as a filter. This can be used to obtain a property that is
    /// on a different object than this one if the original one is needed for an attribute
    /// such as EditorAttribute.
    /// </summary>
    /// <param name="property">The property for which to retrieve the owner.</param>
    /// <returns>An object that represents the property described by pd and filtered by
    /// the attrs parameter, or the current instance (this) if no properties are found.
    /// </returns>
    public object GetPropertyOwner(PropertyDescriptor property)
    {
      // This object always owns its properties because the globalized descriptors wrap its own
      // members.
      return this;
    }
    #endregion

  }
}
