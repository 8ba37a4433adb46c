#region USING DIRECTIVES

using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.Design;

#endregion

namespace CALSANEX.Support
{
    #region COLLECTION CLASSES

    /// <summary>
    /// Represents a collection of integer values that can be read from and written to delimited text.
    /// </summary>
    [Serializable()]
    [Editor(typeof(AdvancedCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [TypeConverter(typeof(SerializableIntegerCollectionConverter))]
    public class SerializableIntegerCollection : System.Collections.ObjectModel.Collection<int>
    {
        #region BACKING FIELDS

        /// <summary>
        /// These flags are read only when an item is inserted. Changing them later does not remove
        /// values already held.
        /// </summary>
        private bool _AllowDuplicateValues = false;
        private bool _AllowZeroValues = true;

        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Default constructor, base initializes.
        /// </summary>
        public SerializableIntegerCollection() : base(new List<int>()) {}

        /// <summary>
        /// Constructs a collection from an existing list.
        /// </summary>
        public SerializableIntegerCollection(List<int> list) : base(list) {}

        /// <summary>
        /// Constructs a new instance and sets its initial value.
        /// </summary>
        public SerializableIntegerCollection(int value) : base(new List<int>()) 
        {
            // Add goes through InsertItem. The value-taking constructors therefore apply the
            // default rules: zeros are kept and duplicates are dropped.
            Add(value);
        }

        /// <summary>
        /// Constructs a new instance and sets its initial 
        /// value(s).
        /// </summary>
        public SerializableIntegerCollection(int value1, int value2) : this(value1)
        {
            Add(value2);
        }

        /// <summary>
        /// Constructs a new instance and sets its initial 
        /// value(s).
        /// </summary>
        public SerializableIntegerCollection(int value1, int value2, int value3) : this(value1, value2)
        {
            Add(value3);
        }

        /// <summary>
        /// Constructs a new instance and sets its initial 
        /// value(s).
        /// </summary>
        public SerializableIntegerCollection(int value1, int value2, int value3, int value4) : 
            this(value1, value2, value3)
        {
            Add(value4);
        }

        /// <summary>
        /// Constructs a new instance and sets its initial 
        /// value(s).
        /// </summary>
        public SerializableIntegerCollection(int value1, int value2, int value3, int value4, int value5) : 
            this(value1, value2, value3, value4)
        {
            Add(value5);
        }

        /// <summary>
        /// Constructs a new instance and sets its initial value.
        /// </summary>
        /// <param name="values">A zero-based array to set the initial value.</param>
        public SerializableIntegerCollection(int[] values) : base(new List<int>())
        {
            // A null array leaves the collection empty rather than throwing.
            if (values == null)
                return;
            foreach (int value in values)
                Add(value);
        }

        /// <summary>
        /// Constructs a new instance and sets its initial value.
        /// </summary>
        public SerializableIntegerCollection(string value) : base(new List<int>())
        {
            Parse(value);
        }

        /// <summary>
        /// Constructs a new instance and sets its initial value.
        /// </summary>
        public SerializableIntegerCollection(string value, string delimiter) : 
            base(new List<int>())
        {
            Parse(value, delimiter);
        }

        #endregion

        #region METHODS

        /// <summary>
        /// Returns a copy of this instance.
        /// </summary>
        /// <returns>A SerializableIntegerCollection instance.</returns>
        /// <remarks>
        /// This method serializes the object and then deserializes it, creating a copy of
        /// the original/source object.
        /// </remarks>
        public SerializableIntegerCollection Clone()
        {
            return (SerializableIntegerCollection)BinarySerializationSupport.Clone(this);
        }

        /// <summary>
        /// Adds a set of items to the end of the collection.
        /// </summary>
        /// <param name="collection">The collection to be added to the end of the collection.</param>
        public void AddRange(IEnumerable<int> collection)
        {
            // This writes straight to the inner list and skips InsertItem, so the zero and
            // duplicate rules are not applied. On an empty collection that forbids both,
            // AddRange({2, 2, 0}) still keeps all three values.
            InnerList.AddRange(collection);
        }

        #endregion

        #region OVERRIDEN METHODS

        /// <summary>
        /// Validates the item being passed in prior to calling base method.
        /// </summary>
        protected override void InsertItem(int index, int item)
        {
            // A rejected value is dropped silently. Add returns normally and Count does not
            // change.
            if (item == 0 && AllowZeroValues == false)
                return;
            // Duplicates are off by default, so (3, 3) produces a single 3. Contains is a linear
            // scan, which makes building n values quadratic while duplicates are disallowed.
            if (AllowDuplicateValues == false && Contains(item))
                return;
            base.InsertItem(index, item);
        }

        #endregion

        #region PROPERTIES

        /// <summary>
        /// Gets the maximum value in this collection.
        /// </summary>
        [XmlIgnore()]
        [Browsable(false)]
        public int MaxValue
        {
            get
            {
                bool hasValue = false;
                int result = 0;
                // The first value seeds the maximum, so {-5, -2} gives -2. An empty collection
                // returns 0, which is the same result as a collection whose maximum really is 0.
                foreach (int value in InnerList)
                {
                    if (hasValue == false)
                    {
                        result = value;
                        hasValue = true;
                    }
                    if (value > result)
                        result = value;
                }
                return result;
            }
        }

        /// <summary>
        /// Gets the total value of the collection.
        /// </summary>
        [XmlIgnore()]
        [Browsable(false)]
        public int TotalValue
        {
            get
            {
                int result = 0;
                // Unless the build enables checked arithmetic, overflow wraps silently:
                // int.MaxValue + 1 becomes int.MinValue. An empty collection totals 0.
                foreach (int value in InnerList)
                    result += value;
                return result;
            }
        }

        /// <summary>
        /// Determines whether the collection allows duplicate values.
        /// </summary>
        [Browsable(false)]
        public bool AllowDuplicateValues
        {
            get { return _AllowDuplicateValues; }
            set { _AllowDuplicateValues = value; }
        }

        /// <summary>
        /// Determines whether a collection allows zero-value integers to be added to it.
        /// </summary>
        [Browsable(false)]
        public bool AllowZeroValues
        {
            get { return _AllowZeroValues; }
            set { _AllowZeroValues = value; }
        }

        /// <summary>
        /// Gets a reference to the inner list object.
        /// </summary>
        protected List<int> InnerList
        {
            // The cast holds because every constructor hands the base a List<int>. A list passed
            // to the List<int> constructor becomes the storage itself, not a copy, so its existing
            // values were never checked against the zero and duplicate rules.
            get { return (List<int>)Items; }
        }

        #endregion

        #region XML CONVERSION METHODS

        /// <summary>
        /// Converts this object to a string joining all values with environment newlines.
        /// </summary>
        public override string ToString()
        {
            // Parse(string) splits on the same Environment.NewLine, so ToString and Parse
            // round-trip, subject to the zero and duplicate rules.
            return ToString(Environment.NewLine);
        }

        /// <summary>
        /// Converts this object to a string joining all values with the specified delimiter.
        /// </summary>
        public string ToString(string delimiter)
        {
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            foreach (int value in InnerList)
            {
                // The delimiter goes only between values: {1, 2, 3} with ", " gives "1, 2, 3". An
                // empty collection gives "".
                if (result.Length > 0)
                    result.Append(delimiter);
                result.Append(value.ToString());
            }
            return result.ToString();
        }

        /// <summary>
        /// Converts this list to a comma-separated list and returns it as a string.
        /// </summary>
        public string ToCsv()
        {
            return ToString(", ");
        }

        /// <summary>
        /// Converts this object to an XML-serialized string.
        /// </summary>
        public string ToXml()
        {
            return XmlSerializationSupport.ToXml(this);
        }

        /// <summary>
        /// Sorts the inner collecton.
        /// </summary>
        public void Sort()
        {
            InnerList.Sort();
        }

        /// <summary>
        /// Reverses the order of elements being held in the inner list.
        /// </summary>
        public void Reverse()
        {
            InnerList.Reverse();
        }

        /// <summary>
        /// Returns the internal collection as a zero-based integer (Int32) collection or array.
        /// </summary>
        public int[] ToArray()
        {
            return InnerList.ToArray();
        }

        /// <summary>
        /// Adds to this collection by parsing in a string of comma-delimited integers.
        /// </summary>
        public void FromCsv(string source)
        {
            // int.TryParse accepts surrounding spaces, so splitting ToCsv output "1, 2" on ","
            // reads back 1 and 2.
            Parse(source, ",");
        }

        /// <summary>
        /// Parses the string, adding its values to this collection.
        /// Assumes any whitespace and/or xml tags are not contained in the source.
        /// </summary>
        public void Parse(string source)
        {
            Parse(source, Environment.NewLine);
        }

        /// <summary>
        /// Parses the string, adding its values to this collection.
        /// Assumes any whitespace or xml tags are not contained in the source string.
        /// </summary>
        /// <param name="delimiter">
        /// The delimiter used to separate values in the source string.
        /// </param>
        public void Parse(string source, string delimiter)
        {
            if (string.IsNullOrEmpty(source))
                return;
            // Every delimiter becomes a line break so one split below handles both. The delimiter
            // must be non-empty, because string.Replace throws on an empty or null old value.
            source = source.Replace(delimiter, Environment.NewLine);
            source = StringSupport.StandardizeLineBreaks(source);
            // Empty tokens are removed, so "1,,2" gives {1, 2}.
            string[] values = source.Split(new string[] { Environment.NewLine }, 
                StringSplitOptions.RemoveEmptyEntries);
            foreach(string value in values)
            {
                int i = 0;
                // Tokens that do not parse or do not fit in an int, such as "abc" or
                // "99999999999", are skipped without error. Parse appends to the collection and
                // never clears it.
                if (int.TryParse(value, out i))
                    this.Add(i);
            }
        }

        #endregion
        
        #region CLR METHODS

        /// <summary>
        /// Determines whether the collection contains a value.
        /// </summary>
        /// <param name="value">The int value to seek in the collection.</param>
        /// <returns>True if the value exists in the collection, false if it doesn't.</returns>
        public bool Contains(int value)
        {
            return InnerList.Contains(value);
        }

        #endregion
    }

    /// <summary>
    /// Represents a collection of ReferenceNumber objects.
    /// </summary>
    [Serializable()]
    [XmlRoot("ReferenceNumber")]
    [Editor(typeof(AdvancedCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public class SerializableReferenceNumberCollection : Collection<SerializableReferenceNumber>
    {
        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        public SerializableReferenceNumberCollection() : base(new List<SerializableReferenceNumber>()) {}

        #region Methods

        /// <summary>
        /// Sorts the inner generic list.
        /// </summary>
        public void Sort()
        {
            ((List<SerializableReferenceNumber>)Items).Sort();
        }

        /// <summary>
        /// Checks to see if a reference number exists in this collection.
        /// </summary>
        /// <param name="value">The reference number to check for.</param>
        public bool Exists(SerializableReferenceNumber value)
        {
            foreach (SerializableReferenceNumber i in Items)
            {
                // == compares by levels, not by reference, so a different instance holding 1.2
                // counts as present. A null argument matches only a null entry.
                if (value == i) 
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Converts an array list of string-formatted reference numbers to a collection of
        /// SerializableReferenceNumber objects..
        /// </summary>
        public static SerializableReferenceNumberCollection FromSerializableStringCollection
            (SerializableStringCollection values)
        {
            return FromSerializableStringCollection(values, false);
        }

        /// <summary>
        /// Converts an array list of string-formatted reference numbers to a collection of
        /// SerializableReferenceNumber objects..
        /// </summary>
        public static SerializableReferenceNumberCollection FromSerializableStringCollection
            (SerializableStringCollection values, bool removeInvalid)
        {
            SerializableReferenceNumberCollection result = new SerializableReferenceNumberCollection();
            foreach (string value in values)
            {
                // When removeInvalid is false, one bad string makes FromString throw and aborts
                // the whole conversion. Blank strings pass CanParse and add a number whose levels
                // are all zero.
                if (removeInvalid == false || SerializableReferenceNumber.CanParse(value))
                    result.Add(SerializableReferenceNumber.FromString(value));
            }
            return result;
        }

        /// <summary>
        /// Converts this collection to a SerializableStringCollection.
        /// </summary>
        public SerializableStringCollection ToSerializableStringCollection()
        {
            SerializableStringCollection result = new SerializableStringCollection();
            // An entry whose levels are all zero is written as an empty string.
            foreach (SerializableReferenceNumber i in Items)
                result.Add(i.ToString());
            return result;
        }

        #endregion
    }

    #endregion

    #region CLASSES

    /// <summary>
    /// Represents a reference number object.
    /// </summary>
    #region CLASS ATTRIBUTES

    [Serializable()]
    [XmlRoot("ReferenceNumber")]
    [DataComparable(CompareAsString = true)]
    [TypeConverter(typeof(SerializableReferenceNumberConverter))]
    [GlobalizedClass("CALSANEX.Support.Resources.SerializableReferenceNumber")]
    #endregion
    public class SerializableReferenceNumber : GlobalSerializableBase, 
        IComparable<SerializableReferenceNumber>, IEquatable<SerializableReferenceNumber>
    {       
        #region CONSTRUCTORS

        /// <summary>
        /// Default constructor.
        /// </summary>
        public SerializableReferenceNumber() : base() 
        {}

        /// <summary>
        /// Constructs a new instance from a string.
        /// </summary>
        public SerializableReferenceNumber(string value) : this()
        {
            try
            {
                value = StringSupport.RemoveWhitespace(value);
                if (string.IsNullOrEmpty(value))
                    return;
                // Empty parts are kept, so "1..2" gives an empty part that int.Parse rejects.
                string[] values = value.Split(new string[] { "." }, StringSplitOptions.None);
                if (values.Length < 1)
                    return;
                // A negative part is stored as zero by the level setters, so "-3.2" becomes 0.2.
                Level1 = int.Parse(values[0]);
                if (values.Length > 1)
                    Level2 = int.Parse(values[1]);
                if (values.Length > 2)
                    Level3 = int.Parse(values[2]);
                if (values.Length > 3)
                    Level4 = int.Parse(values[3]);
                if (values.Length > 4)
                    Level5 = int.Parse(values[4]);
                // Five parts are parsed before the count is checked. Both "1.2.3.4.5.6" and a bad
                // part therefore end in the catch below.
                if (values.Length > 5)
                    throw new System.ArgumentException(string.Format(
                        Resources.SerializableReferenceNumber.ParseMaxPartsExceeded, 
                        values.Length));
            }
            catch (Exception ex)
            {
                // Every failure, including the too-many-parts error, surfaces as
                // InvalidOperationException. The message shows the value after whitespace was
                // removed.
                throw new InvalidOperationException(
                    string.Format(Resources.SerializableReferenceNumber.ParseException, value, ex.Message));
            }
        }

        /// <summary>
        /// Checks to see if the string value submitted can be parsed into a valid reference number.
        /// </summary>
        public static bool CanParse(string value)
        {
            // This mirrors the constructor. Blank input counts as parseable and yields all zeros,
            // and negative parts pass but are stored as zero.
            value = StringSupport.RemoveWhitespace(value);
            if (string.IsNullOrEmpty(value))
                return true;
            string[] values = value.Split(new string[] { "." }, StringSplitOptions.None);
            int i;
            foreach (string s in values)
            {
                if (!int.TryParse(s, out i)) 
                    return false;
            }
            // Five is the limit because there are five level properties.
            if (values.Length > 5)
                return false;
            return true;
        }
        #endregion
        
        #region PROPERTIES

        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        public SerializableReferenceNumber(int level1) : this()
        {
            Level1 = level1;
        }

        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        public SerializableReferenceNumber(int level1, int level2) : this()
        {
            Level1 = level1;
            Level2 = level2;
        }

        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        public SerializableReferenceNumber(int level1, int level2, int level3) : this()
        {
            Level1 = level1;
            Level2 = level2;
            Level3 = level3;
        }

        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        public SerializableReferenceNumber(int level1, int level2, int level3, int level4) : this()
        {
            Level1 = level1;
            Level2 = level2;
            Level3 = level3;
            Level4 = level4;
        }

        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        public SerializableReferenceNumber(int level1, int level2, int level3, int level4, int level5) : this()
        {
            Level1 = level1;
            Level2 = level2;
            Level3 = level3;
            Level4 = level4;
            Level5 = level5;
        }

        /// <summary>
        /// Displays this object as the string display string.
        /// </summary>
        public override string ToString()
        {
            return DisplayValue;
        }

        /// <summary>
        /// Gets the precision (max depth of levels) of this reference number.
        /// </summary>
        [XmlIgnore()]
        [Browsable(false)]
        public int PrecisionLevel
        {
            get
            {
                // Precision is the deepest non-zero level, not the number of parts written. 1.0
                // has precision 1, 1.0.3 has 3, and 0.0 has 0.
                if (Level5 > 0)
                    return 5;
                if (Level4 > 0)
                    return 4;
                if (Level3 > 0)
                    return 3;
                if (Level2 > 0)
                    return 2;
                if (Level1 > 0)
                    return 1;
                return 0;
            }
        }

        /// <summary>
        /// Gets a display-friendly string version of this reference number.
        /// </summary>
        [XmlAttribute()]
        [Browsable(false)]
        public string DisplayValue
        {
            get
            {
                // Zeros between set levels are printed and trailing zeros are dropped: 1.0.3 gives
                // "1.0.3", "1.0" gives "1", and all zeros give "".
                if (PrecisionLevel == 1)
                    return string.Format("{0}", Level1);
                else if (PrecisionLevel == 2)
                    return string.Format("{0}.{1}", Level1, Level2);
                else if (PrecisionLevel == 3)
                    return string.Format("{0}.{1}.{2}", Level1, Level2, Level3);
                else if (PrecisionLevel == 4)
                    return string.Format("{0}.{1}.{2}.{3}", Level1, Level2, Level3, Level4);
                else if (PrecisionLevel == 5)
                    return string.Format("{0}.{1}.{2}.{3}.{4}", Level1, Level2, Level3, Level4, Level5);
                else
                    return string.Empty;
            }
            // XmlSerializer writes only properties that have a public setter. The empty setter
            // lets DisplayValue appear as an attribute, and on read the value comes from the Level
            // attributes instead.
            set { /* Do Nothing */ }
        }

        #endregion

        #region METHODS
        /// <summary>
        /// Constructs a new instance.
        /// </summary>
        public static SerializableReferenceNumber FromString(string value)
        {
            return new SerializableReferenceNumber(value);
        }


        /// <summary>
        /// Gets a boolean value indicating whether the reference number has any values.
        /// </summary>
        [XmlIgnore()]
        [Browsable(false)]
        public bool IsConfigured
        {
            // Numbers built from "0" or "0.0" count as not configured.
            get { return PrecisionLevel > 0; }
        }

        #endregion

        #region LEVEL PROPERTIES

        /// <summary>
        /// Gets or sets the Level 1 precision of this reference number.
        /// (zero is allowed)
        /// </summary>
        [XmlAttribute()]
        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.All)]
        public int Level1
        {
            get { return _Level1; }
            set 
            {
                // Negative values are stored as zero rather than rejected. The other four levels
                // follow the same rule.
                if (value < 0)
                    value = 0;
                _Level1 = value;
            }
        }
        private int _Level1 = 0;

        /// <summary>
        /// Gets or sets the Level 2 precision of this reference number.
        /// (zero is allowed)
        /// </summary>
        [XmlAttribute()]
        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.All)]
        public int Level2
        {
            get { return _Level2; }
            set 
            { 
                if (value < 0)
                    value = 0;
                _Level2 = value;
            }
        }
        private int _Level2 = 0; 
        
        /// <summary>
        /// Gets or sets the Level 3 precision of this reference number.
        /// (zero is allowed)
        /// </summary>
        [XmlAttribute()]
        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.All)]
        public int Level3
        {
            get { return _Level3; }
            set 
            { 
                if (value < 0)
                    value = 0;
                _Level3 = value;
            }
        }
        private int _Level3 = 0; 
        
        /// <summary>
        /// Gets or sets the Level 4 precision of this reference number.
        /// (zero is allowed)
        /// </summary>
        [XmlAttribute()]
        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.All)]
        public int Level4
        {
            get { return _Level4; }
            set 
            { 
                if (value < 0)
                    value = 0;
                _Level4 = value;
            }
        }
        private int _Level4 = 0; 
        
        /// <summary>
        /// Gets or sets the Level 5 precision of this reference number.
        /// (zero is allowed)
        /// </summary>
        [XmlAttribute()]
        [NotifyParentProperty(true)]
        [RefreshProperties(RefreshProperties.All)]
        public int Level5
        {
            get { return _Level5; }
            set 
            { 
                if (value < 0)
                    value = 0;
                _Level5 = value;
            }
        }
        private int _Level5 = 0;

        #endregion

        #region OPERATORS

        public static bool operator == (SerializableReferenceNumber value1, 
            SerializableReferenceNumber value2)
        {
            // The cast to object avoids calling this operator again. Two nulls are equal.
            if ((object)value1 == null)
                return (object)value2 == null;
            else
                return value1.Equals(value2);
        }

        public static bool operator != (SerializableReferenceNumber value1, 
            SerializableReferenceNumber value2)
        {
            return !(value1 == value2);
        }

        public static bool operator < (SerializableReferenceNumber value1, 
            SerializableReferenceNumber value2)
        {
            // A null left operand throws NullReferenceException. A null right operand counts as
            // smaller than any number.
            return value1.CompareTo(value2) < 0;
        }

        public static bool operator > (SerializableReferenceNumber value1, 
            SerializableReferenceNumber value2)
        {
            return value1.CompareTo(value2) > 0;
        }

        #endregion

        #region GENERIC COLLECTION METHODS

        /// <summary>
        /// Returns sort-order integer comparison value of this instance and another instance.
        /// </summary>
        /// <param name="other">Another instance to compare to.</param>
        /// <returns>1; -1; or 0.</returns>
        public int CompareTo(SerializableReferenceNumber other)
        {
            // Levels are compared in order as numbers, not as text, so 1.10 > 1.9 and 2 > 1.9.9.
            // Trailing zeros make no difference: 1 equals 1.0.
            if (other == null)
                return 1;

            if (Level1 == other.Level1 && Level2 == other.Level2 && Level3 == other.Level3 &&
                Level4 == other.Level4 && Level5 == other.Level5)
                return 0;

            else if (Level1 != other.Level1)
            {
                if (Level1 > other.Level1)
                    return 1;
                else
                    return -1;
            }
            else if (Level2 != other.Level2)
            {
                if (Level2 > other.Level2)
                    return 1;
                else
                    return -1;
            }
            else if (Level3 != other.Level3)
            {
                if (Level3 > other.Level3)
                    return 1;
                else
                    return -1;
            }
            else if (Level4 != other.Level4)
            {
                if (Level4 > other.Level4)
                    return 1;
                else
                    return -1;
            }
            else
            {
                if (Level5 > other.Level5)
                    return 1;
                else if (Level5 == other.Level5)
                    return 0;
                else
                    return -1;
            }
        }

        /// <summary>
        /// Returns equal comparison value of this instance and another instance.
        /// </summary>
        /// <param name="other">Another instance to compare to.</param>
        /// <returns>True if all levels match; otherwise false.</returns>
        public bool Equals(SerializableReferenceNumber other)
        {
            if (other == null)
                return false;

            if (Level1 == other.Level1 && Level2 == other.Level2 && Level3 == other.Level3 &&
                Level4 == other.Level4 && Level5 == other.Level5)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns the level comparison of this instance and another object.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Calls typed as object use the same level comparison as the typed overload.
            return Equals(obj as SerializableReferenceNumber);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        public override int GetHashCode()
        {
            // Numbers with equal levels produce the same display string and therefore the same
            // hash. For example, 1 and 1.0 both hash "1".
            return DisplayValue.GetHashCode();
        }

        #endregion
    }
    #endregion
}
