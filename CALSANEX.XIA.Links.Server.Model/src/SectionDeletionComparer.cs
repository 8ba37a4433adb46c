using System;
using System.Collections.Generic;

namespace CALSANEX.XIA.Links.Server.Model
{
	/// <summary>
	/// Provides a comparer to ensure sections are deleted in the correct order.
	/// 
	/// The routine always deletes children first.
	/// </summary>
	public class SectionDeletionComparer : IComparer<Section>
	{
		private SectionCollection _Sections = new SectionCollection();

		/// <summary>
		/// Initializes a new instance of the <see cref="SectionDeletionComparer"/> class.
		/// </summary>
		/// <param name="sections">The sections.</param>
		public SectionDeletionComparer(SectionCollection sections)
		{
			this.Sections = sections;
		}

		private SectionCollection Sections
		{
			get
			{
				return _Sections;
			}
			set
			{
				_Sections = value;
			}
		}
		#region IComparer<Section> Members

		/// <summary>
		/// Compares two objects and returns a value indicating whether one is less than, equal to, or greater than the other.
		/// </summary>
		/// <param name="x">The first object to compare.</param>
		/// <param name="y">The second object to compare.</param>
		/// <returns>
		/// A signed integer that indicates the relative values of x and y, as shown in the following table.
		/// 
		/// Value Meaning 
		/// Less than zero x is less than y. 
		/// 
		/// Zero x equals y. 
		/// 
		/// Greater than zero x is greater than y. 
		/// </returns>
		public int Compare(Section x, Section y)
		{
			// Depth is recomputed on every comparison, so a sort costs a hierarchy walk per
			// compare.
			int hierarchyLevelX = Sections.GetHierarchyDepth(x);
			int hierarchyLevelY = Sections.GetHierarchyDepth(y);

			// Deeper sections sort first, with the arguments reversed so that children are deleted
			// before their parents.
			if(hierarchyLevelX != hierarchyLevelY)
			{
				return hierarchyLevelY.CompareTo(hierarchyLevelX);
			}

			// Within one depth, sections are ordered by display name. The comparison is
			// culture-sensitive, and a null DisplayName on x throws.
			return x.General.DisplayName.CompareTo(y.General.DisplayName);
		}

		#endregion
	}
}
