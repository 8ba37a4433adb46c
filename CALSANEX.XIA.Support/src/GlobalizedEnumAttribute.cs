/*
 * Holds a resource base name for an enum: one per enum and not inherited by other types. The value
 * is stored as given, including null.
 */
using System;

namespace CALSANEX.XIA.Support
{
	[Serializable]
	[AttributeUsage(AttributeTargets.Enum, AllowMultiple = false, Inherited = false)]
	public class GlobalizedEnumAttribute : Attribute
	{
	    private string _ResourceManagerBaseName = string.Empty;

	    public GlobalizedEnumAttribute(string resourceManagerBaseName)
	    {
	        ResourceManagerBaseName = resourceManagerBaseName;
	    }

	    public string ResourceManagerBaseName
	    {
	        get
	        {
	            return _ResourceManagerBaseName;
	        }
	        set
	        {
	            _ResourceManagerBaseName = value;
	        }
	    }
	}
}
