/*
 * Wraps an existing PropertyDescriptor and replaces only its display name, description and
 * category with strings fixed at construction. Every other member is forwarded to the wrapped
 * descriptor, so values, types and read-only state stay those of the original. Passing the
 * original to the base constructor copies its name and attributes.
 */
using System;
using System.ComponentModel;

namespace CALSANEX.XIA.Support
{
	/// <summary>
	/// Provides access to globalized property.
	/// </summary>
	/// <remarks>
	/// <see langword="Note" /> property initialization should not be moved from the declaration to the constructor.
	/// </remarks>
	[Serializable]
	public class GlobalizedPropertyDescriptor : PropertyDescriptor
	{
	    /// <summary>
	    /// The forwarding members below call this field rather than the base-class copy, so
	    /// behavior stays that of the original descriptor.
	    /// </summary>
	    private PropertyDescriptor basePropertyDescriptor;
	    private string displayName = string.Empty;
	    private string description = string.Empty;
	    private string category = string.Empty;

	    public GlobalizedPropertyDescriptor(PropertyDescriptor basePropertyDescriptor, string displayName, string description, string category)
	        : base(basePropertyDescriptor)
	    {
	        this.basePropertyDescriptor = basePropertyDescriptor;
	        this.displayName = displayName;
	        this.description = description;
	        this.category = category;
	    }

	    /// <summary>
	    /// Returned as given to the constructor, including null or empty.
	    /// </summary>
	    public override string DisplayName
	    {
	        get
	        {
	            return displayName;
	        }
	    }

	    public override string Description
	    {
	        get
	        {
	            return description;
	        }
	    }

	    public override string Category
	    {
	        get
	        {
	            return category;
	        }
	    }

	    /// <summary>
	    /// Reset and serialization checks are forwarded so default-value handling matches the
	    /// wrapped descriptor.
	    /// </summary>
	    public override bool CanResetValue(object component)
	    {
	        return basePropertyDescriptor.CanResetValue(component);
	    }

	    public override Type ComponentType
	    {
	        get
	        {
	            return basePropertyDescriptor.ComponentType;
	        }
	    }

	    public override object GetValue(object component)
	    {
	        return basePropertyDescriptor.GetValue(component);
	    }

	    /// <summary>
	    /// Forwarded; ExpandableGlobalizedObjectConverter reads this through the context to decide
	    /// whether a property expands.
	    /// </summary>
	    public override bool IsReadOnly
	    {
	        get
	        {
	            return basePropertyDescriptor.IsReadOnly;
	        }
	    }

	    public override Type PropertyType
	    {
	        get
	        {
	            return basePropertyDescriptor.PropertyType;
	        }
	    }

	    public override void ResetValue(object component)
	    {
	        basePropertyDescriptor.ResetValue(component);
	    }

	    public override bool ShouldSerializeValue(object component)
	    {
	        return basePropertyDescriptor.ShouldSerializeValue(component);
	    }

	    /// <summary>
	    /// Writes go to the wrapped descriptor, which performs the actual assignment on the
	    /// component.
	    /// </summary>
	    public override void SetValue(object component, object value)
	    {
	        basePropertyDescriptor.SetValue(component, value);
	    }
	}
}
