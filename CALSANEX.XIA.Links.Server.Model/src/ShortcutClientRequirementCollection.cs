using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Xml.Serialization;

using CALSANEX.Support;

namespace CALSANEX.XIA.Links.Server.Model
{
    /// <summary>Represents a dynamic collection of shortcut client requirements.</summary>
    [Serializable]
    [Editor(typeof(DynamicCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public class ShortcutClientRequirementCollection : Collection<ShortcutClientRequirementBase>
    {
        /// <summary>Initializes a new instance of the <see cref="ShortcutClientRequirementCollection"/> class.</summary>
        public ShortcutClientRequirementCollection() : base(new List<ShortcutClientRequirementBase>()) { }

        /// <summary>Sorts the collection.</summary>
        public void Sort()
        {
            ((List<ShortcutClientRequirementBase>)Items).Sort(); 
        }

        /// <summary>Finds an item by its identifier.</summary>
        /// <param name="identifier">The identifier to look for.</param>
        public ShortcutClientRequirementBase FindByIdentifier(Guid identifier)
        {
            // A linear scan that returns the first match, so with duplicate identifiers only the
            // earliest item is found.
            foreach (ShortcutClientRequirementBase requirement in Items)
            {
                if (identifier == requirement.Identifier) return requirement;
            }

            // Null means no match, which callers below depend on.
            return null;
        }

        /// <summary>Gets a value indicating if the collection contains an item of the passed identifier.</summary>
        /// <param name="identifier">The identifier to look for.</param>
        public bool Contains(Guid identifier)
        {
            // True only when an item with this identifier exists.
            return FindByIdentifier(identifier) != null;
        }

        /// <summary>Removes an item by its identifier.</summary>
        /// <param name="identifier">The identifier of the item to remove.</param>
        public bool Remove(Guid identifier)
        {
             // If no item matches, Remove gets null and returns false rather than throwing.
             return Remove(FindByIdentifier(identifier));
        }
    }
}
