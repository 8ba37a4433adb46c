using System;
using CALSANEX.XIA.Links.Server.Model.Resources;
using CALSANEX.Support;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;

namespace CALSANEX.XIA.Links.Server.Model
{
    /// <summary>
    /// Defines a collection of applications.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlRoot("Applications")]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.Classic.ClassicApplications")]
    public class ClassicApplications : GlobalSerializableBase
    {
        /// <summary>
        /// The collection starts empty so a configuration without applications still has a list to
        /// count.
        /// </summary>
        private ClassicApplicationCollection _Items = new ClassicApplicationCollection();

        /// <summary>
        /// Initializes a new instance of the <see cref="ClassicApplications"/> class.
        /// </summary>
        public ClassicApplications()
        {
        }

        public override string ToString()
        {
            // The summary uses the item count, so it fails if Items has been set to null.
            return string.Format(Resources.Classic.ClassicApplications.ApplicationsSummary, this.Items.Count);
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        public ClassicApplications Clone()
        {
            return (ClassicApplications)BinarySerializationSupport.Clone(this);
        }

        /// <summary>
        /// Deserializes the specified XML into an instance of <see cref="ClassicApplications" />.
        /// </summary>
        /// <param name="xml">The XML.</param>
        /// <returns></returns>
        public static new ClassicApplications FromXml(string xml)
        {
            return (ClassicApplications)XmlSerializationSupport.FromXml(xml, typeof(ClassicApplications));
        }

        /// <summary>
        /// Gets or sets the items.
        /// </summary>
        /// <value>The items.</value>
        [System.Xml.Serialization.XmlElement("Application")]
        public ClassicApplicationCollection Items
        {
            get { return _Items; }
            set { _Items = value; }
        }
    }

    /// <summary>
    /// Defines the Application configuration collection that can be personalized by the user.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlRoot("Applications")]
    [Editor(typeof(DynamicCollectionEditor), typeof(UITypeEditor))]
    public class ClassicApplicationCollection : System.Collections.ObjectModel.Collection<ClassicApplication>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ClassicApplicationCollection"/> class.
        /// </summary>
        public ClassicApplicationCollection() : base(new System.Collections.Generic.List<ClassicApplication>())
        {
        }

        /// <summary>
        /// Sorts the list.
        /// </summary>
        public void Sort()
        {
            ((List<ClassicApplication>)this.Items).Sort();
        }
    }

    /// <summary>
    /// Defines an application to deploy to the Classic Style Client.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlRoot("Application")]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.Classic.ClassicApplications")]
    public class ClassicApplication : GlobalSerializableBase, System.IComparable<ClassicApplication>
    {
        /// <summary>
        /// The client application and targets are created up front so ToString and CompareTo can
        /// read the application name on a new instance.
        /// </summary>
        private ClassicClientApplication _ClientApplication = new ClassicClientApplication();
        private ClassicApplicationTargets _ApplicationTargets = new ClassicApplicationTargets();

        /// <summary>
        /// Initializes a new instance of the <see cref="ClassicApplication" /> class.
        /// </summary>
        public ClassicApplication()
        { }

        /// <summary>
        /// Deserializes the specified XML into an instance of <see cref="ClassicApplication" />.
        /// </summary>
        /// <param name="xml">The XML.</param>
        /// <returns></returns>
        public static new ClassicApplication FromXml(string xml)
        {
            return (ClassicApplication)XmlSerializationSupport.FromXml(xml, typeof(ClassicApplication));
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Throws if ClientApplication has been set to null.
            return ClientApplication.ApplicationName;
        }

        /// <summary>
        /// Gets or sets the client application.
        /// </summary>
        /// <value>The client application.</value>
        public ClassicClientApplication ClientApplication
        {
            get { return _ClientApplication; }
            set { _ClientApplication = value; }
        }

        /// <summary>
        /// Gets or sets the application targets.
        /// </summary>
        /// <value>The application targets.</value>
        public ClassicApplicationTargets ApplicationTargets
        {
            get { return _ApplicationTargets; }
            set { _ApplicationTargets = value; }
        }

        public int CompareTo(ClassicApplication other)
        {
            // Applications are ordered by the client application's name without regard to case; a
            // null ClientApplication on either side throws.
            return String.Compare(this.ClientApplication.ApplicationName, other.ClientApplication.ApplicationName, true);
        }
    }
}
