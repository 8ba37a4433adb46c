/*
 * Attribute that stores a resource manager base name for a class. AllowMultiple and Inherited let
 * one class name several resource sources and pass them on to its subclasses.
 */
using System;
using System.CodeDom.Compiler;
using System.CodeDom;
using System.Resources;

namespace CALSANEX.Support
{
    // Defines the Resource Manager to be used when resolving member strings.
	[Serializable]
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public class GlobalizedClassAttribute : Attribute
	{
        #region Constructors
        public GlobalizedClassAttribute(string resourceManagerBaseName)
            : base()
        {
            ResourceManagerBaseName = resourceManagerBaseName;
        }
        #endregion

        #region Properties
        public string ResourceManagerBaseName
        {
            get { return _ResourceManagerBaseName; }
            set { _ResourceManagerBaseName = value; }
        }
		#endregion

        #region Data Members
		/// <summary>
		/// Starts empty, and the constructor overwrites it with the given name, stored without any
		/// check, even if null.
		/// </summary>
		private string _ResourceManagerBaseName = string.Empty;
		#endregion
	}
}
