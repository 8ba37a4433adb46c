using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing.Design;
using System.Net;

namespace CALSANEX.Support
{
    /// <summary>
    /// Represents a collection of <see cref="IPAddress"/> objects.
    /// </summary>
    [Serializable]
    [Editor(typeof(AdvancedCollectionEditor), typeof(UITypeEditor))]
    public class IPAddressCollection : Collection<IPAddress>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="IPAddressCollection"/> class.
        /// </summary>
        public IPAddressCollection() : base(new List<IPAddress>())
        { }

        #endregion

        #region Methods

        /// <summary>
        /// Sorts the collection.
        /// </summary>
        public void Sort()
        {
            ((List<IPAddress>)Items).Sort(new IPAddressCollectionSorter());
        }

        /// <summary>
        /// Gets a string of the addresses.
        /// </summary>
        /// <returns><see cref="String"/></returns>
        public override string ToString()
        {
            // Items keep their current order, so call Sort first for ordered output.
            return (Convert.ToString(ToStringCollection()));
        }

        /// <summary>
        /// Converts the collection of IP addresses to a new collection of strings (that is <see cref="SerializableStringCollection"/>).
        /// </summary>
        /// <returns><see cref="SerializableStringCollection"/>.</returns>
        public SerializableStringCollection ToStringCollection()
        {
            var collection = new SerializableStringCollection();

            // Convert to string
            foreach (var address in Items)
            {
                // Convert.ToString turns a null entry into an empty string instead of throwing.
                collection.Add(Convert.ToString(address));
            }

            return collection;
        }

        #endregion
    }
}
