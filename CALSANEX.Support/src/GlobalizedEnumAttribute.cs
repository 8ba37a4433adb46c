/*
 * Attribute that stores one resource manager base name for an enum type. It may appear only once
 * per enum and is not inherited.
 */
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Resources;

namespace CALSANEX.Support
{
    // Defines the Resource Manager to be used when resolving enumeration value strings.
	[Serializable]
	[AttributeUsage(AttributeTargets.Enum, AllowMultiple = false, Inherited = false)]
	public class GlobalizedEnumAttribute : Attribute
	{
        #region Constructors
        /// <summary>
        /// The name is stored as given, with no check that a matching resource exists.
        /// </summary>
        public GlobalizedEnumAttribute(string resourceManagerBaseName)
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
		private string _ResourceManagerBaseName = string.Empty;
		#endregion
	}
}
