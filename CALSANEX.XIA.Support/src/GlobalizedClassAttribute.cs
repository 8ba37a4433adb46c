/*
 * Names a resource base name for a class. Several can be stacked and derived classes inherit them.
 * GlobalizedObject.ResourceManagers builds one ResourceManager per attribute and also uses the
 * name as its cache key.
 */
using System;

namespace CALSANEX.XIA.Support
{
	/// <summary>
	/// Provides access to resource strings providing localization of class elements
	/// </summary>
	[Serializable]
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public class GlobalizedClassAttribute : Attribute
	{
	    private string _ResourceManagerBaseName = string.Empty;

	    public GlobalizedClassAttribute(string resourceManagerBaseName)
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
