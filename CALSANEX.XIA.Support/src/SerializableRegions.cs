/*
 * Provides a list of regions, each with a display name, two- and three-letter codes and a numeric
 * code, loaded from an embedded XML resource. Current parses that XML once into a static instance
 * and sorts its items by display name on every access. Lookups scan the list for the first region
 * that matches a letter code or a numeric code, and GetDisplayName returns the code itself when
 * nothing matches.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using SerializableRegionsResource = CALSANEX.XIA.Support.Resources.SerializableRegions;
using SerializableRegionsDataResource = CALSANEX.XIA.Support.Resources.SerializableRegionsData;

namespace CALSANEX.XIA.Support
{
    [Serializable]
    [XmlRoot("Regions")]
    public class SerializableRegions : GlobalSerializableClassicBase
    {
        /// <summary>
        /// Shared by every caller of Current and never reloaded once set.
        /// </summary>
        private static SerializableRegions current;

        private SerializableRegionCollection _Items = new SerializableRegionCollection();

        public SerializableRegions()
        {
            ResourceManager = SerializableRegionsResource.ResourceManager;
        }

        public static SerializableRegions Current
        {
            get 
            {
                if (current == null)
                {
                    current = SerializableRegions.FromXml(SerializableRegionsDataResource.SerializableRegions);
                }

                // Sorting runs on every access, not just after loading, so any reordering a caller
                // makes to the shared list is undone on the next read.
                current.Items.Sort();

                return SerializableRegions.current;
            }
        }

        public static SerializableRegions FromXml(String xml)
        {
            return (SerializableRegions)XmlSerializationSupport.FromXml(xml, typeof(SerializableRegions));
        }

        [XmlElement("Region")]
        public SerializableRegionCollection Items
        {
            get { return _Items; }
            set { _Items = value; }
        }

        public String GetDisplayName(String code)
        {
            // An unknown code is returned as given: "ZZ" with no match yields "ZZ" rather than
            // null.
            SerializableRegion region = Items.Find(code);
            if (region == null)
            {
                return code;
            }

            return region.DisplayName;
        }

        public String GetDisplayName(Int32 code)
        {
            SerializableRegion region = Items.Find(code);
            if (region == null)
            {
                // Falls back to the number as text, so 999 with no match gives "999".
                return Convert.ToString(code);
            }

            return region.DisplayName;
        }
    }

    /// <summary>
    /// Wraps a List so Sort can cast Items to it; List.Sort then uses SerializableRegion.CompareTo.
    /// </summary>
    [Serializable]
    [XmlRoot("Regions")]
    [Editor(typeof(AdvancedCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public class SerializableRegionCollection : Collection<SerializableRegion>
    {
        public SerializableRegionCollection() : 
            base(new List<SerializableRegion>())
        {

        }

        public void Sort()
        {
            ((List<SerializableRegion>)Items).Sort();
        }

        public Boolean Exists(String code)
        {
            return (Find(code) != null);
        }

        /// <summary>
        /// Either code may match, so a two-letter and a three-letter input can find the same
        /// region; how the codes compare, including case, is decided by StringSupport.Equals.
        /// </summary>
        public SerializableRegion Find(String code)
        {
            foreach (SerializableRegion item in Items)
            {
                if (StringSupport.Equals(code, item.TwoLetterCode) || StringSupport.Equals(code, item.ThreeLetterCode))
                {
                    return item;
                }
            }

            return null;
        }

        public Boolean Exists(Int32 code)
        {
            return (Find(code) != null);
        }

        /// <summary>
        /// A region whose XML lacks NumericCode keeps the default 0, so Find(0) returns the first
        /// such region if there is one.
        /// </summary>
        public SerializableRegion Find(Int32 code)
        {
            foreach (SerializableRegion item in Items)
            {
                if (code == item.NumericCode)
                {
                    return item;
                }
            }

            return null;
        }
    }

    [Serializable]
    [XmlRoot("Region")]
    public class SerializableRegion : GlobalSerializableClassicBase, IComparable<SerializableRegion>
    {
        private Int32 _NumericCode;
        private String _DisplayName = String.Empty;
        private String _TwoLetterCode = String.Empty;
        private String _ThreeLetterCode = String.Empty;

        public SerializableRegion()
        {
            ResourceManager = SerializableRegionsResource.ResourceManager;
        }

        /// <summary>
        /// Gives the display name followed by the two-letter code in brackets, as in "France [FR]".
        /// </summary>
        public override string ToString()
        {
            return String.Format("{0} [{1}]", DisplayName, TwoLetterCode);
        }

        [XmlAttribute]
        public String DisplayName
        {
            get {  return _DisplayName; }
            set {  _DisplayName = value; }
        }

        [XmlAttribute]
        public String TwoLetterCode
        {
            get { return _TwoLetterCode; }
            set { _TwoLetterCode = value; }
        }

        [XmlAttribute]
        public String ThreeLetterCode
        {
            get { return _ThreeLetterCode; }
            set { _ThreeLetterCode = value; }
        }

        [XmlAttribute]
        public Int32 NumericCode
        {
            get { return _NumericCode; }
            set { _NumericCode = value; }
        }

        /// <summary>
        /// Orders by display name ignoring case under the current culture, so "chad" and "Chad"
        /// compare equal and the codes play no part.
        /// </summary>
        public Int32 CompareTo(SerializableRegion other)
        {
            return String.Compare(DisplayName, other.DisplayName, true);
        }
    }
}
