using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using CALSANEX.Support;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing;

namespace CALSANEX.Windows.UI
{
	///<summary>
	/// Represents a collection of NavBarItems
	///</summary>
	[Serializable()]
	[Editor(typeof(AdvancedCollectionEditor), typeof(UITypeEditor))]
	public class AdvancedNavBarItemCollection : Collection<AdvancedNavBarItem>
	{

        /// <summary>
        /// Parameterless constructor.
        /// </summary>
        public AdvancedNavBarItemCollection()
            : base(new List<AdvancedNavBarItem>())
        {
        }

        /// <summary>
        /// Searches for an item in the collection given an identifier that is unique for each item.
        /// </summary>
        /// <param name="identifier">The identifier to search for.</param>
        public AdvancedNavBarItem FindByIdentifier(Guid identifier)
        {
            // Linear scan that returns the first match, so the cost grows with the number of
            // items.
            foreach (AdvancedNavBarItem item in this)
            {
                if (item.Identifier == identifier)
                {
                    return item;
                }
            }
            // Null means no item has this identifier, which is always the case for an empty
            // collection.
            return null;
        }

        /// <summary>
        /// Determines whether an item exists in the collection given an identifier that is unique for each item.
        /// </summary>
        /// <param name="identifier">The identifier to search for.</param>
        public bool Exists(Guid identifier)
        {
			return FindByIdentifier(identifier) != null;
		}

        /// <summary>
        /// Inserts an item in the collection;
        /// </summary>
        /// <param name="index">The location to insert the item at.</param>
        /// <param name="item">The item to insert.</param>
        protected override void InsertItem(int index, AdvancedNavBarItem item)
        {
			// Collection<T> sends both Add and Insert through here, so duplicates are refused
			// either way. Reading Identifier gives an item still at Guid.Empty a new Guid first.
			// The item must not be null.
			if (Exists(item.Identifier))
			{
				throw new ArgumentException(string.Format(Resources.AdvancedNavBarItems.ItemExistsException, item.Identifier));
			}
			else
			{
				base.InsertItem(index, item);
			}
		}
	}

	///<summary>
	/// Represents an item in an AdvancedNavBar control.
	///</summary>
	[Serializable()]
    [GlobalizedClassAttribute("CALSANEX.Windows.UI.Resources.AdvancedNavBarItems")]
	public class AdvancedNavBarItem : GlobalSerializableBase
	{
        /// <summary>
        /// Overrides the ToString method so it returns the Text if assigned.
        /// </summary>
        /// <returns>A string representing the item's text.</returns>
        public override string ToString()
        {
            // Falls back to a resource string when Text is null or empty, so an unset item still
            // shows a label.
            if (string.IsNullOrEmpty(Text))
            {
                return Resources.AdvancedNavBarItems.NotConfigured;
            }
            else
            {
                return Text;
            }
        }

        /// <summary>
        /// Identifier that is unique for each item.  This is used to search for items in the collection.
        /// </summary>
        private Guid _Identifier = Guid.Empty;
        public Guid Identifier
        {
            get
            {
                // Guid.Empty means unassigned, so the first read creates the identifier. Setting
                // Empty makes the next read create a fresh one.
                if (_Identifier == Guid.Empty)
                {
                    _Identifier = Guid.NewGuid();
                }
                return _Identifier;
            }
            set
            {
                _Identifier = value;
            }
        }

        /// <summary>
        /// Determines if the item is available to the user.
        /// </summary>
		private bool _Enabled = true;
		public bool Enabled
		{
			get
			{
				return _Enabled;
			}
			set
			{
				_Enabled = value;
			}
		}

        /// <summary>
        /// The text to display as the item descriptor.
        /// </summary>
		private string _Text = string.Empty;
		public string Text
		{
			get
			{
				return _Text;
			}
			set
			{
				_Text = value;
			}
		}

        /// <summary>
        /// An image to display next to the item text. This image cannot be larger than 16x16 pixels.
        /// </summary>
		private Image _Image = null;
		public Image Image
		{
			get
			{
				return _Image;
			}
			set
			{
				if (value == null)
				{
					_Image = null;
				}
				else
				{
					// Either side over 16 pixels is refused. For example, 16x16 passes and 16x17
					// throws. Null clears the image.
					if (value.Width > 16 || value.Height > 16)
					{
						throw new ArgumentException(string.Format(Resources.AdvancedNavBarItems.ImageSizeInvalidException, value.Width, value.Height));
					}
					else
					{
						_Image = value;
					}
				}
			}
		}
	}
}
