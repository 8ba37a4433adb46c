using System;
using System.Collections.Generic;
using CALSANEX.Support;

namespace CALSANEX.XIA.Links.Server.Model
{
    /// <summary>
    /// Defines a comparer for Classic Sections that will sort them into the correct order for importing.
    /// </summary>
    public class ClassicSectionImportComparer : IComparer<ClassicSection>
    {
        /// <summary>
        /// The sections are needed because depth comes from walking parent IDs through the whole
        /// collection, not from one section alone.
        /// </summary>
        private ClassicSectionCollection _Sections = new ClassicSectionCollection();

        /// <summary>
        /// Initializes a new instance of the <see cref="ClassicSectionImportComparer" /> class.
        /// </summary>
        /// <param name="sections">The sections.</param>
        public ClassicSectionImportComparer(ClassicSectionCollection sections)
        {
            this.Sections = sections;
        }

        private ClassicSectionCollection Sections
        {
            get { return _Sections; }
            set { _Sections = value; }
        }

        /// <summary>
        /// Compares the specified X.
        /// </summary>
        /// <param name="x">The x.</param>
        /// <param name="y">The y.</param>
        /// <returns></returns>
        public int Compare(ClassicSection x, ClassicSection y)
        {
            // Shallower sections sort first, so a parent is imported before its children; sections
            // at the same depth are ordered by name.
            var xSectionDepth = this.Sections.GetHierarchyDepth(x);
            var ySectionDepth = this.Sections.GetHierarchyDepth(y);

            if (xSectionDepth != ySectionDepth)
                return xSectionDepth.CompareTo(ySectionDepth);

            // The name tie-break is case-sensitive and culture-aware, unlike
            // ClassicSection.CompareTo, and throws if x.SectionName is null.
            return x.SectionName.CompareTo(y.SectionName);
        }
    }
}
