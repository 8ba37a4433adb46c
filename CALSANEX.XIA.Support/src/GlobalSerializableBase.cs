/*
 * Abstract base that adds serialization helpers to the localized property metadata of
 * GlobalizedObject. Cloning and the XML, binary and JSON forms are each handed to a support class
 * with this instance. The TypeConverter attribute routes property-grid display through
 * ExpandableGlobalizedObjectConverter.
 */
using System;
using System.ComponentModel;
using System.Resources;

namespace CALSANEX.XIA.Support
{
	/// <summary>
	/// Provides access to globalized and serializable base class for objects of that derive from, supports ICloneable
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(ExpandableGlobalizedObjectConverter))]
	public abstract class GlobalSerializableBase : GlobalizedObject
	{
		public GlobalSerializableBase() : base()
		{
		}

		public virtual GlobalSerializableBase Clone()
		{
			// The helper's result is cast back, so anything other than a GlobalSerializableBase
			// instance throws InvalidCastException here.
			return (GlobalSerializableBase)BinarySerializationSupport.Clone(this);
		}

		public virtual string ToXml()
		{
			return ToXml(false);
		}
		/// <summary>
		/// Both XML overloads and both SaveAs overloads end in XmlSerializationSupport; sign
		/// defaults to false.
		/// </summary>
		public virtual string ToXml(bool sign)
		{
			return XmlSerializationSupport.ToXml(this, sign);
		}

		public byte[] ToBinary()
		{
			return BinarySerializationSupport.ToBinary(this);
		}

	    public string ToJson()
		{
	        return JsonSupport.ToJson(this);
		}

	    public virtual void SaveAs(string filename)
		{
			SaveAs(filename, false);
	    }
	    public virtual void SaveAs(string filename, bool sign)
	    {
	        XmlSerializationSupport.SaveXml(filename, this, sign);
	    }

	    public void SaveAsBinaryFile(string filename)
		{
			BinarySerializationSupport.SaveAsBinaryFile(filename, this);
		}

	    /// <summary>
	    /// Looks up only the key made of the class name plus "String", unlike the converter, which
	    /// first tries the bare class name. For a class named Disk, this tries "DiskString" in each
	    /// manager and falls back to "Disk" without logging.
	    /// </summary>
	    public virtual string GetTypeDisplayName()
	    {
	        string className = GetType().Name;
	        string classNameString = $"{className}String";

	        // first look for the class name
	        foreach (ResourceManager resourceManager in ResourceManagers)
	        {
	            if (StringSupport.CanResolveString(resourceManager, classNameString))
	            {
	                return StringSupport.ResolveString(resourceManager, classNameString);
	            }
	        }

	        // otherwise just resort to the class name
	        return className;
	    }
	}
}
