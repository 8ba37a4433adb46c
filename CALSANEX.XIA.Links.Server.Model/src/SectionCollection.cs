/*
 * Holds sections in a List so they can be sorted in place. Tree questions are answered by scanning
 * for matching GUIDs: parent lookups, descendant searches, child tests and depth. Each search is a
 * linear pass over all items, and descendant searches repeat that pass for every matching section.
 * Search results are new collections that reference the same Section objects and are sorted by
 * display name.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing.Design;
using System.Xml.Serialization;
using CALSANEX.Support;

namespace CALSANEX.XIA.Links.Server.Model
{
	[Serializable]
	[XmlRoot("Sections")]
	[Editor(typeof(AdvancedCollectionEditor), typeof(UITypeEditor))]
	public class SectionCollection : Collection<Section>
	{
		#region Constructors

		/// <summary>
		/// Sort and SortForDeletion both cast Items to List&lt;Section&gt;, which works only
		/// because a List is passed in here.
		/// </summary>
		public SectionCollection() : base(new List<Section>())
		{
		}

		#endregion

		#region Public Methods

		public void Sort()
		{
			((List<Section>) Items).Sort();
		}

		/// <summary>
		/// The resulting order is decided entirely by SectionDeletionComparer, which is given this
		/// collection.
		/// </summary>
		public void SortForDeletion()
		{
			((List<Section>) Items).Sort(new SectionDeletionComparer(this));
		}
		
		/// <summary>
		/// Returns the first section with the identifier, or null when none matches.
		/// </summary>
		public Section FindByIdentifier(Guid identifier)
		{
			foreach (Section section in Items)
			{
				if (section.Identifier == identifier)
				{
					return section;
				}
			}

			return null;
		}

		public bool Exists(Guid identifier)
		{
			return FindByIdentifier(identifier) != null;
		}

		public void Remove(Guid identifier)
		{
			// An unknown identifier passes null to Remove, which finds nothing and leaves the
			// collection unchanged.
			base.Remove(FindByIdentifier(identifier));
		}

		public SectionCollection FindByParentSectionIdentifier(Guid parentSectionIdentifier)
		{
			return FindByParentSectionIdentifier(parentSectionIdentifier, false);
		}

		public SectionCollection FindByParentSectionIdentifier(Guid parentSectionIdentifier, bool recurse)
		{
			SectionCollection sections = new SectionCollection();

			// With recurse, descendants at every level land in one flat collection. Sorting by
			// display name then removes any tree order.
			RecurseFindByParentSectionIdentifier(parentSectionIdentifier, sections, recurse);
			sections.Sort();

			return sections;
		}

		private void RecurseFindByParentSectionIdentifier(Guid parentSectionIdentifier, SectionCollection sections, bool recurse)
		{
			foreach (Section section in Items)
			{
				if (section.ParentSectionIdentifier == parentSectionIdentifier)
				{
					sections.Add(section);

					if (recurse)
					{
						// Descends into each matching child before scanning on, so the shared
						// sections collection gathers all levels.
						RecurseFindByParentSectionIdentifier(section.Identifier, sections, true);
					}
				}
			}

			sections.Sort();
		}

		public bool ContainsChildSections(Guid identifier)
		{
			return FindByParentSectionIdentifier(identifier).Count > 0;
		}

		public bool IsChildSection(Guid parentSectionIdentifier, Guid childSectionIdentifier)
		{
			// True when the child appears anywhere below the parent, not only directly under it.
			return FindByParentSectionIdentifier(parentSectionIdentifier, true).Exists(childSectionIdentifier);
		}

		public int GetHierarchyDepth(Section section)
		{
			try
			{
				// sanity check
				if (section == null)
				{
					return 0;
				}

				// no parent section identifier means we are in the root
				if (section.ParentSectionIdentifier == Guid.Empty || section.ParentSectionIdentifier == section.Identifier)
				{
					return 0;
				}

				// we have a parent identifier, so go find it and determine the depth...
				return GetHierarchyDepthRecursive(section, 1, section.ParentSectionIdentifier);	
			}
			catch (Exception e)
			{
				// Wraps any failure in InvalidOperationException naming the section and keeps the
				// original as the inner exception.
				throw new InvalidOperationException(string.Format(Resources.Sections.GetSectionObjectDepthException, section.General.DisplayName, e.Message), e);
			}
		}

		/// <summary>
		/// Walks up one parent per call, adding 1 each time, and stops at a missing parent or at a
		/// parent whose own parent GUID is empty. Example: take root A, B under A and C under B.
		/// For C, the walk starts at depth 1 with parent B. B's parent A is non-empty, so depth
		/// becomes 2. A's parent is empty, so 2 is returned.
		/// </summary>
		private int GetHierarchyDepthRecursive(Section section, int depth, Guid parentSectionIdentifier)
		{
			// this condition should never occur unless someone
			// messed up the section values itself
			if (parentSectionIdentifier == Guid.Empty)
			{
				return depth;
			}
			
			Section parentSection = FindByIdentifier(parentSectionIdentifier);
				
			// the section is not in this collection?
			if (parentSection == null)
			{
				return depth;
			}

			// we have found the top level section, so return the last calculated depth
			if (parentSection.ParentSectionIdentifier == Guid.Empty)
			{
				return depth;
			}

			return GetHierarchyDepthRecursive(section, depth + 1, parentSection.ParentSectionIdentifier);
		}

		#endregion
	}
}
