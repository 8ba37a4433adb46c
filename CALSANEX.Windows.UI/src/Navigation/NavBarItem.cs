using System;
using System.Collections.ObjectModel;
using System.Drawing;

namespace CALSANEX.Windows.UI.Navigation
{
    /// <summary>
    /// Represents an item in a Navbar control.
    /// </summary>
    [Serializable]
    public class NavBarItem
    {
        private string _Id = string.Empty;
        private string _Text = string.Empty;
        private Image _Image;

        /// <summary>
        /// The identifier of the item; the Navbar finds an item's button by it.
        /// </summary>
        public string Id
        {
            get { return this._Id; }
            set { this._Id = value; }
        }

        /// <summary>
        /// The text to display for the item.
        /// </summary>
        public string Text
        {
            get { return this._Text; }
            set { this._Text = value; }
        }

        /// <summary>
        /// The image to display before the item text.
        /// </summary>
        public Image Image
        {
            get { return this._Image; }
            set { this._Image = value; }
        }
    }

    /// <summary>
    /// Represents a collection of NavBarItems.
    /// </summary>
    [Serializable]
    public class NavBarItemCollection : Collection<NavBarItem>
    {
        /// <summary>
        /// Returns the first item with the given identifier, ignoring case, or null.
        /// </summary>
        public NavBarItem FindById(string id)
        {
            foreach (NavBarItem item in this)
            {
                if (string.Equals(item.Id, id, StringComparison.InvariantCultureIgnoreCase))
                    return item;
            }
            return null;
        }
    }
}
