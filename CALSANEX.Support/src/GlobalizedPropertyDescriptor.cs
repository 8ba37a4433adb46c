namespace CALSANEX.Support
{
  using System;
  using System.Xml.Serialization;
  using System.ComponentModel;

  /// <summary>
  /// Wraps an existing descriptor so that only the display name, description and category text
  /// change; value access and metadata go to the wrapped descriptor.
  /// </summary>
  [Serializable()]
  public class GlobalizedPropertyDescriptor : PropertyDescriptor
  {
    PropertyDescriptor basePropertyDescriptor;
    string displayName = string.Empty;
    string description = string.Empty;
    string category = string.Empty;

    /// <summary>
    /// Passing the base descriptor to the base constructor copies its name and attributes, so
    /// editors filter and match this descriptor like the original.
    /// </summary>
    public GlobalizedPropertyDescriptor(PropertyDescriptor basePropertyDescriptor, string displayName, string description, string category)
      : base(basePropertyDescriptor)
    {
      // Kept so that value access, reset and persistence act on the real property and not on this
      // wrapper.
      this.basePropertyDescriptor = basePropertyDescriptor;
      // The texts are fixed when the descriptor is built, so a later culture change needs new
      // descriptors.
      this.displayName = displayName;
      this.description = description;
      this.category = category;
    }

    #region Overridden Properties
    /// <summary>
    /// Gets the localized name of this member.
    /// </summary>
    public override string DisplayName
    {
      get
      {
        return this.displayName;
      }
    }

    /// <summary>
    /// Gets the description of the member.
    /// </summary>
    public override string Description
    {
      get
      {
        return this.description;
      }
    }

    /// <summary>
    /// Gets the name of the category to which the member belongs.
    /// </summary>
    public override string Category
    {
      get
      {
        return this.category;
      }
    }
    #endregion

    #region Overridden Methods
    /// <summary>
    /// When overridden in a derived class, returns whether resetting an object changes its value.
    /// </summary>
    /// <param name="component">The component to test for reset capability.</param>
    /// <returns>true if resetting the component changes its value; otherwise, false.</returns>
    public override bool CanResetValue(object component)
    {
      return this.basePropertyDescriptor.CanResetValue(component);
    }

    /// <summary>
    /// When overridden in a derived class, gets the type of the component this property is bound to.
    /// </summary>
    /// <returns>A <see cref="T:System.Type"></see> that represents the type of component this property is bound to. When the <see cref="M:System.ComponentModel.PropertyDescriptor.GetValue(System.Object)"></see> or <see cref="M:System.ComponentModel.PropertyDescriptor.SetValue(System.Object,System.Object)"></see> methods are invoked, the object specified might be an instance of this type.</returns>
    public override Type ComponentType
    {
      get
      {
        return this.basePropertyDescriptor.ComponentType;
      }
    }

    /// <summary>
    /// When overridden in a derived class, gets the current value of the property on a component.
    /// </summary>
    /// <param name="component">The component with the property for which to retrieve the value.</param>
    /// <returns>The value of a property for a given component.</returns>
    public override object GetValue(object component)
    {
      return this.basePropertyDescriptor.GetValue(component);
    }

    /// <summary>
    /// When overridden in a derived class, gets a value indicating whether this property is read-only.
    /// </summary>
    /// <returns>true if the property is read-only; otherwise, false.</returns>
    public override bool IsReadOnly
    {
      get
      {
        return this.basePropertyDescriptor.IsReadOnly;
      }
    }

    /// <summary>
    /// When overridden in a derived class, gets the type of the property.
    /// </summary>
    /// <returns>A <see cref="T:System.Type"></see> that represents the type of the property.</returns>
    public override Type PropertyType
    {
      get
      {
        return this.basePropertyDescriptor.PropertyType;
      }
    }

    /// <summary>
    /// When overridden in a derived class, resets the value for this property of the component to the default value.
    /// </summary>
    /// <param name="component">The component with the property value that is to be reset to the default value.</param>
    public override void ResetValue(object component)
    {
      this.basePropertyDescriptor.ResetValue(component);
    }

    /// <summary>
    /// When overridden in a derived class, determines a value indicating whether the value of this property needs to be persisted.
    /// </summary>
    /// <param name="component">The component with the property to be examined for persistence.</param>
    /// <returns>true if the property should be persisted; otherwise, false.</returns>
    public override bool ShouldSerializeValue(object component)
    {
      return this.basePropertyDescriptor.ShouldSerializeValue(component);
    }

    /// <summary>
    /// When overridden in a derived class, sets the value of the component to a different value.
    /// </summary>
    /// <param name="component">The component with the property value that is to be set.</param>
    /// <param name="value">The new value.</param>
    public override void SetValue(object component, object value)
    {
      this.basePropertyDescriptor.SetValue(component, value);
    }
    #endregion
  }
}
