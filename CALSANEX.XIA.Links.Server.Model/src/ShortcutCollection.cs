/*
 * List-backed collection of shortcuts of any subclass, with lookup by GUID and filters by offline
 * availability or parent section. The filters return new collections holding the same shortcut
 * objects in their original order, unsorted.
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
	[XmlRoot("Shortcuts")]
	[Editor(typeof(DynamicCollectionEditor), typeof(UITypeEditor))]
	public class ShortcutCollection : Collection<BaseShortcut>
	{
		#region Constructors

		public ShortcutCollection() : base(new List<BaseShortcut>())
		{
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Uses BaseShortcut.CompareTo, so shortcuts sort case-insensitively by display name.
		/// </summary>
		public void Sort()
		{
			((List<BaseShortcut>) Items).Sort();
		}

		public BaseShortcut FindByIdentifier(Guid identifier)
		{
			// List.Find returns null when no shortcut has this identifier, which is what Exists
			// and Remove rely on.
			return ((List<BaseShortcut>) Items).Find(delegate(BaseShortcut shortcut) { return shortcut.Identifier == identifier; });
		}

		public ShortcutCollection FindByOfflineAvailability(bool isAvailableOffline)
		{
			ShortcutCollection shortcuts = new ShortcutCollection();
			
			foreach (BaseShortcut shortcut in Items)
			{
				if (shortcut.Behavior.IsAvailableOffline == isAvailableOffline)
				{
					shortcuts.Items.Add(shortcut);
				}
			}

			return shortcuts;
		}

		public bool Exists(Guid identifier)
		{
			return FindByIdentifier(identifier) != null;
		}

		public void Remove(Guid identifier)
		{
			// An unknown identifier removes nothing.
			base.Remove(FindByIdentifier(identifier));
		}

		/// <summary>
		/// Matches only direct children, so shortcuts placed under sub-sections of this section are
		/// not included.
		/// </summary>
		public ShortcutCollection FindByParentSectionIdentifier(Guid parentSectionIdentifier)
		{
			ShortcutCollection shortcuts = new ShortcutCollection();
			
			foreach (BaseShortcut shortcut in Items)
			{
				if (shortcut.ParentSectionIdentifier == parentSectionIdentifier)
				{
					shortcuts.Items.Add(shortcut);
				}
			}

			return shortcuts;
		}
		
		#endregion
	}
}
