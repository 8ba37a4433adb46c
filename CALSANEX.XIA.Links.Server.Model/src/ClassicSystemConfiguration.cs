using System;
using CALSANEX.XIA.Links.Server.Model.Resources;
using CALSANEX.Support;

namespace CALSANEX.XIA.Links.Server.Model
{
    /// <summary>
    /// Defines the Style Configuration.
    /// </summary>
    [Serializable]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.Classic.ClassicSystemConfiguration")]
    public class ClassicSystemConfiguration : GlobalSerializableBase
    {
        /// <summary>
        /// All three parts are created up front so a configuration loaded from XML that lacks one
        /// of them still exposes an empty part rather than null.
        /// </summary>
        private ClassicApplications _Applications = new ClassicApplications();
        private ClassicHomePageSettings _HomePageSettings = new ClassicHomePageSettings();
        private ClassicSections _Sections = new ClassicSections();

        /// <summary>
        /// Initializes a new instance of the <see cref="ClassicSystemConfiguration" /> class.
        /// </summary>
        public ClassicSystemConfiguration()
        { }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        public ClassicSystemConfiguration Clone()
        {
            // The clone is a deep copy of applications, home page settings and sections together
            // through binary serialization.
            return (ClassicSystemConfiguration)BinarySerializationSupport.Clone(this);
        }

        /// <summary>
        /// Deserializes the specified XML into an instance of <see cref="ClassicSystemConfiguration" />.
        /// </summary>
        /// <param name="xml">The XML.</param>
        /// <returns></returns>
        public static new ClassicSystemConfiguration FromXml(string xml)
        {
            return (ClassicSystemConfiguration)XmlSerializationSupport.FromXml(xml, typeof(ClassicSystemConfiguration));
        }

        /// <summary>
        /// Loads the XML.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <returns></returns>
        public static new ClassicSystemConfiguration LoadXml(string filePath)
        {
            // Reads and deserializes the whole configuration from a file path; the result is cast
            // to this type.
            return (ClassicSystemConfiguration)XmlSerializationSupport.LoadXml(filePath, typeof(ClassicSystemConfiguration));
        }

        /// <summary>
        /// Gets or sets the applications.
        /// </summary>
        /// <value>The applications.</value>
        public ClassicApplications Applications
        {
            get { return _Applications; }
            set { _Applications = value; }
        }

        /// <summary>
        /// Gets or sets the home page settings.
        /// </summary>
        /// <value>The home page settings.</value>
        public ClassicHomePageSettings HomePageSettings
        {
            get { return _HomePageSettings; }
            set { _HomePageSettings = value; }
        }

        /// <summary>
        /// Gets or sets the sections.
        /// </summary>
        /// <value>The sections.</value>
        public ClassicSections Sections
        {
            get { return _Sections; }
            set { _Sections = value; }
        }
    }
}
