/*
 * Base class that supplies its own property descriptors to designers and property grids, wrapping
 * each one in GlobalizedPropertyClassicDescriptor together with a primary and a secondary resource
 * manager. The managers themselves are not serialized. Their base names and assembly names are
 * kept as data members instead, and each getter rebuilds its manager from them when the field is
 * null, so a deserialized instance gets its resources back. Every other type-descriptor query goes
 * to TypeDescriptor's default behaviour for this object.
 */
using System;
using System.Resources;
using System.Reflection;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using GlobalizedObjectClassicResource = CALSANEX.XIA.Support.Resources.GlobalizedObjectClassic;

namespace CALSANEX.XIA.Support
{
    [Serializable]
    [DataContract]
    public abstract class GlobalizedObjectClassic : ICustomTypeDescriptor
    {
        /// <summary>
        /// Starts as this library's own resources; derived classes replace it through the
        /// ResourceManager setter.
        /// </summary>
        [NonSerialized]
        private ResourceManager _ResourceManager = GlobalizedObjectClassicResource.ResourceManager;

        [NonSerialized]
        private ResourceManager _SecondaryResourceManager = GlobalizedObjectClassicResource.ResourceManager;

        /// <summary>
        /// Cached on first unfiltered call to GetProperties and never rebuilt, so later changes to
        /// the resource managers have no effect on this instance.
        /// </summary>
        [NonSerialized]
        private PropertyDescriptorCollection GlobalisedProps;

        /// <summary>
        /// These names travel with the object when it is serialized, so the getters can recreate
        /// the managers, which do not.
        /// </summary>
        [XmlIgnore]
        [DataMember(Name = "ResourceManagerName", IsRequired = false)]
        private String _ResourceManagerName = GlobalizedObjectClassicResource.ResourceManager.BaseName;

        [XmlIgnore]
        [DataMember(Name = "ResourceAssemblyName", IsRequired = false)]
        private String _ResourceAssemblyName = Assembly.GetExecutingAssembly().FullName;

        [XmlIgnore]
        [DataMember(Name = "SecondaryResourceManagerName", IsRequired = false)]
        private String _SecondaryResourceManagerName = GlobalizedObjectClassicResource.ResourceManager.BaseName;

        [XmlIgnore]
        [DataMember(Name = "SecondaryResourceAssemblyName", IsRequired = false)]
        private String _SecondaryResourceAssemblyName = Assembly.GetExecutingAssembly().FullName;

        /// <summary>
        /// Gets or sets the <see cref="ResourceManager" /> for the Class.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataComparable(ValueType = DataComparableValueType.System)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ResourceManager ResourceManager
        {
            get
            {
                // After deserialization the NonSerialized field is null, because field
                // initializers do not run. This branch then loads the assembly by its full name
                // and recreates the manager from the stored base name; a manager with an empty
                // BaseName is rebuilt the same way.
                if (_ResourceManager == null || String.IsNullOrEmpty(_ResourceManager.BaseName))
                {
                    if (String.IsNullOrEmpty(_ResourceAssemblyName) == false &&
                        String.IsNullOrEmpty(_ResourceManagerName) == false)
                    {
                        Assembly assembly = Assembly.Load(_ResourceAssemblyName);
                        _ResourceManager = new ResourceManager(_ResourceManagerName, assembly);
                    }
                    else
                    {
                        // If either name is missing, falls back to this library's resources and
                        // resets both names to match, so the next serialization stores a usable
                        // pair.
                        _ResourceManager = GlobalizedObjectClassicResource.ResourceManager;
                        _ResourceManagerName = GlobalizedObjectClassicResource.ResourceManager.BaseName;
                        _ResourceAssemblyName = Assembly.GetExecutingAssembly().FullName;
                    }
                }

                return _ResourceManager;
            }
            set
            {
                if (null != value)
                {
                    // The assembly is read by reflection from the manager's non-public
                    // MainAssembly field, and its full name is recorded for later reloading.
                    FieldInfo field = value.GetType().GetField("MainAssembly", BindingFlags.Instance | BindingFlags.NonPublic);
                    Assembly assembly = ((Assembly)field.GetValue(value));
                    _ResourceAssemblyName = assembly.FullName;
                    _ResourceManagerName = value.BaseName;
                }

                // Assigning null clears only the manager and keeps the stored names, so the next
                // get rebuilds the previous manager from them.
                _ResourceManager = value;
            }
        }

        /// <summary>
        /// Gets or sets the secondary <see cref="ResourceManager" /> for the Class.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        [DataComparable(ValueType = DataComparableValueType.System)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ResourceManager SecondaryResourceManager
        {
            get
            {
                // Same lazy rebuild as the primary manager, using the secondary names.
                if (_SecondaryResourceManager == null || string.IsNullOrEmpty(_SecondaryResourceManager.BaseName))
                {
                    if (String.IsNullOrEmpty(_SecondaryResourceAssemblyName) == false &&
                        String.IsNullOrEmpty(_SecondaryResourceManagerName) == false)
                    {
                        Assembly assembly = Assembly.Load(_SecondaryResourceAssemblyName);
                        _SecondaryResourceManager = new ResourceManager(_SecondaryResourceManagerName, assembly);
                    }
                    else
                    {
                        _SecondaryResourceManager = GlobalizedObjectClassicResource.ResourceManager;
                        _SecondaryResourceManagerName = GlobalizedObjectClassicResource.ResourceManager.BaseName;
                        _SecondaryResourceAssemblyName = Assembly.GetExecutingAssembly().FullName;
                    }
                }

                return _SecondaryResourceManager;
            }
            set
            {
                if (null != value)
                {
                    FieldInfo field = value.GetType().GetField("MainAssembly", BindingFlags.Instance | BindingFlags.NonPublic);
                    Assembly assembly = ((Assembly)field.GetValue(value));
                    _SecondaryResourceAssemblyName = assembly.FullName;
                    _SecondaryResourceManagerName = value.BaseName;
                }

                _SecondaryResourceManager = value;
            }
        }

        /// <summary>
        /// Passing true for noCustomTypeDesc here and in the methods below makes TypeDescriptor use
        /// default reflection instead of calling back into this ICustomTypeDescriptor, which would
        /// recurse.
        /// </summary>
        public String GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }

        public AttributeCollection GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }

        public String GetComponentName()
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

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            // Only an empty filter may use the unfiltered cache; filtered results are built per call.
            if (GlobalisedProps != null && (attributes == null || attributes.Length == 0))
            {
                return GlobalisedProps;
            }

            // A filtered call, or an empty-filter call made before the cache exists, builds a
            // fresh collection here and does not store it; only the parameterless overload fills
            // the cache.
            PropertyDescriptorCollection orgProps = TypeDescriptor.GetProperties(this, attributes, true);
            PropertyDescriptorCollection props = new PropertyDescriptorCollection(null);

            foreach (PropertyDescriptor oPD in orgProps)
            {
                props.Add(new GlobalizedPropertyClassicDescriptor(oPD, ResourceManager, SecondaryResourceManager));
            }
            return props;
        }

        /// <summary>
        /// The first call wraps every default property with the managers current at that moment and
        /// caches the result.
        /// </summary>
        public PropertyDescriptorCollection GetProperties()
        {
            if (GlobalisedProps != null)
            {
                return GlobalisedProps;
            }

            PropertyDescriptorCollection orgProps = TypeDescriptor.GetProperties(this, true);
            GlobalisedProps = new PropertyDescriptorCollection(null);

            foreach (PropertyDescriptor oPD in orgProps)
            {
                GlobalisedProps.Add(new GlobalizedPropertyClassicDescriptor(oPD, ResourceManager, SecondaryResourceManager));
            }
            return GlobalisedProps;
        }

        /// <summary>
        /// The descriptors read and write values on this same instance.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }
    }
}
