using System;
using System.Collections.Generic;
using CALSANEX.XIA.Links.Server.Model.Resources;
using CALSANEX.Support;
using System.ComponentModel;
using System.Drawing.Design;
namespace CALSANEX.XIA.Links.Server.Model
{
    /// <summary>
    /// Defines the section collection.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlRoot("Sections")]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.Classic.ClassicSections")]
    public class ClassicSections : GlobalSerializableBase
    {
        /// <summary>
        /// The collection starts empty so a configuration without sections still has a list to
        /// count.
        /// </summary>
        private ClassicSectionCollection _Items = new ClassicSectionCollection();

        /// <summary>
        /// Initializes a new instance of the <see cref="ClassicSections"/> class.
        /// </summary>
        public ClassicSections()
        {
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // The summary uses the item count, so it fails if Items has been set to null.
            return string.Format(Resources.Classic.ClassicSections.SectionsSummary, this.Items.Count);
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        public ClassicSections Clone()
        {
            return (ClassicSections)BinarySerializationSupport.Clone(this);
        }

        /// <summary>
        /// Deserializes the specified XML into an instance of <see cref="ClassicSections" />.
        /// </summary>
        /// <param name="xml">The XML.</param>
        /// <returns></returns>
        public static new ClassicSections FromXml(string xml)
        {
            return (ClassicSections)XmlSerializationSupport.FromXml(xml, typeof(ClassicSections));
        }

        /// <summary>
        /// Gets or sets the items.
        /// </summary>
        /// <value>The items.</value>
        [System.Xml.Serialization.XmlElement("Section")]
        public ClassicSectionCollection Items
        {
            get { return _Items; }
            set { _Items = value; }
        }
    }

    /// <summary>
    /// Defines the ApplicationGroups configuration collection that can be personalized by the user.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlRoot("Sections")]
    [Editor(typeof(DynamicCollectionEditor), typeof(UITypeEditor))]
    public class ClassicSectionCollection : System.Collections.ObjectModel.Collection<ClassicSection>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ClassicSectionCollection"/> class.
        /// </summary>
        public ClassicSectionCollection() : base(new System.Collections.Generic.List<ClassicSection>())
        {
        }

        /// <summary>
        /// Sorts the list.
        /// </summary>
        public void Sort()
        {
            ((List<ClassicSection>)this.Items).Sort();
        }

        /// <summary>
        /// Sorts the list for Importing.
        /// </summary>
        public void SortForImport()
        {
            ((List<ClassicSection>)this.Items).Sort(new ClassicSectionImportComparer(this));
        }

        /// <summary>
        /// Finds the by identifier.
        /// </summary>
        /// <param name="sectionID">The section ID.</param>
        /// <returns></returns>
        public ClassicSection FindByIdentifier(int sectionID)
        {
            // Returns the first section with the given ID, or null; if IDs repeat, later sections
            // with that ID are never found.
            foreach (var item in this.Items)
            {
                if (item.SectionID == sectionID)
                    return item;
            }

            return null;
        }

        /// <summary>
        /// Gets the hierarchy depth.
        /// </summary>
        /// <param name="section">The section.</param>
        /// <returns></returns>
        public int GetHierarchyDepth(ClassicSection section)
        {
            // Any failure while measuring depth is rethrown as InvalidOperationException naming
            // the section, with the cause kept as the inner exception.
            try
            {
                // A null section counts as top level instead of throwing.
                if (section == null) return 0;

                // A parent ID of zero, or a section that names itself as parent, is treated as top
                // level with depth 0.
                if (section.ParentSectionID == 0 || section.ParentSectionID == section.SectionID) return 0;

                // A section with a parent starts at depth 1; the walk then follows further
                // parents.
                return this.GetHierarchyDepthRecursive(section, 1, section.ParentSectionID);
            }
            catch (Exception e)
            {
                throw new InvalidOperationException(string.Format(Resources.Classic.ClassicSections.GetClassicSectionObjectDepthException, section.SectionName, e.Message), e);
            }
        }

        /// <summary>
        /// Gets the hierarchy depth recursive.
        /// </summary>
        /// <param name="section">The section.</param>
        /// <param name="depth">The depth.</param>
        /// <param name="parentSectionID">The parent section ID.</param>
        /// <returns></returns>
        private int GetHierarchyDepthRecursive(ClassicSection section, int depth, int parentSectionID)
        {
            // The walk stops when the parent ID is zero, when the parent is not in the collection,
            // or when the parent has no parent of its own.
            if (parentSectionID == 0) return depth;

            ClassicSection parentSection = this.FindByIdentifier(parentSectionID);

            // An unknown parent ID does not throw: the section keeps the depth counted so far.
            if (parentSection == null) return depth;

            if (parentSection.ParentSectionID == 0 || parentSection.ParentSectionID == parentSection.SectionID) return depth;

            // Each step adds one level, for example section 5 with parent 3, whose parent is 1
            // with parent 0, gives depth 2. A parent chain that loops back without reaching zero
            // recurses until the stack overflows.
            return this.GetHierarchyDepthRecursive(section, depth + 1, parentSection.ParentSectionID);
        }
    }

    /// <summary>
    /// Defines a section within the ClassicSections. The collection of ClassicSections is used to group
    /// related applications together in the application.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlRoot("section")]
    [GlobalizedClass("CALSANEX.XIA.Links.Server.Model.Resources.Classic.ClassicSections")]
    public class ClassicSection : GlobalSerializableBase, System.IComparable<ClassicSection>
    {
        private int _SectionID;
        private int _ParentSectionID;
        private string _SectionName = string.Empty;
        private string _SectionDescription = string.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="ClassicSection" /> class.
        /// </summary>
        public ClassicSection()
        {
        }

        /// <summary>
        /// Deserializes the specified XML into an instance of <see cref="ClassicSection" />.
        /// </summary>
        /// <param name="xml">The XML.</param>
        /// <returns></returns>
        public static new ClassicSection FromXml(string xml)
        {
            return (ClassicSection)XmlSerializationSupport.FromXml(xml, typeof(ClassicSection));
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // The section name is the text shown in lists and editors.
            return this.SectionName;
        }

        /// <summary>
        /// Gets or sets the name of the section.
        /// </summary>
        /// <value>The name of the section.</value>
        public string SectionName
        {
            get { return _SectionName; }
            set { _SectionName = value; }
        }

        /// <summary>
        /// Gets or sets the section description.
        /// </summary>
        /// <value>The section description.</value>
        public string SectionDescription
        {
            get { return _SectionDescription; }
            set { _SectionDescription = value; }
        }

        /// <summary>
        /// Gets or sets the section ID.
        /// </summary>
        /// <value>The section ID.</value>
        public int SectionID
        {
            get { return _SectionID; }
            set { _SectionID = value; }
        }

        /// <summary>
        /// Gets or sets the parent section ID.
        /// </summary>
        /// <value>The parent section ID.</value>
        public int ParentSectionID
        {
            get { return _ParentSectionID; }
            set { _ParentSectionID = value; }
        }

        public int CompareTo(ClassicSection other)
        {
            // Sections are ordered by name without regard to case.
            return String.Compare(this.SectionName, other.SectionName, true);
        }
    }
}
