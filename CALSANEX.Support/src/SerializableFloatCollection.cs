using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using System.Drawing.Design;
using System.Globalization;

namespace CALSANEX.Support
{
    /// <summary>
    /// A generic serializable collection of floats.
    /// </summary>
    [Serializable()]
    [Editor(typeof(AdvancedCollectionEditor), typeof(UITypeEditor))]
    [TypeConverter(typeof(SerializableFloatCollectionConverter))]
    public class SerializableFloatCollection : Collection<float>
    {
        #region Fields

        /// <summary>
        /// Both filters start off allowing everything, so a new collection accepts any float until
        /// a flag is cleared.
        /// </summary>
        private bool _AllowDuplicateValues = true;
        private bool _AllowZeroValues = true;

        #endregion

        #region Construction

        /// <summary>
        /// Creates a new instance of the SerializableFloatCollection class.
        /// </summary>
        public SerializableFloatCollection()
            : base(new List<float>())
        {
        }

        /// <summary>
        /// Creates a new instance of the SerializableFloatCollection class from the specified list.
        /// </summary>
        /// <param name="list">The list.</param>
        public SerializableFloatCollection(List<float> list)
            : base(list)
        {
        }

        /// <summary>
        /// Creates a new instance of the SerializableFloatCollection class populated with the specified value.
        /// </summary>
        /// <param name="value">The value.</param>
        public SerializableFloatCollection(float value)
            : base(new List<float>())
        {
            // Add goes through InsertItem, so these constructors still apply the filters, but only
            // their defaults, since no flag can be set yet.
            Add(value);
        }

        /// <summary>
        /// Creates a new instance of the SerializableFloatCollection class populated with the specified values.
        /// </summary>
        /// <param name="value1">The value 1.</param>
        /// <param name="value2">The value 2.</param>
        public SerializableFloatCollection(float value1, float value2)
            : this(value1)
        {
            Add(value2);
        }

        /// <summary>
        /// Creates a new instance of the SerializableFloatCollection class populated with the specified values.
        /// </summary>
        /// <param name="value1">The value 1.</param>
        /// <param name="value2">The value 2.</param>
        /// <param name="value3">The value 3.</param>
        public SerializableFloatCollection(float value1, float value2, float value3)
            : this(value1, value2)
        {
            Add(value3);
        }

		/// <summary>
		/// Creates a new instance of the SerializableFloatCollection class populated with the specified values.
		/// </summary>
		/// <param name="value1">The value 1.</param>
		/// <param name="value2">The value 2.</param>
		/// <param name="value3">The value 3.</param>
        /// <param name="value4">The value 4.</param>
        public SerializableFloatCollection(float value1, float value2, float value3, float value4)
			: this(value1, value2, value3)
		{
			Add(value4);
		}

        /// <summary>
        /// Creates a new instance of the SerializableFloatCollection class populated with the specified values.
        /// </summary>
        /// <param name="value1">The value 1.</param>
        /// <param name="value2">The value 2.</param>
        /// <param name="value3">The value 3.</param>
        /// <param name="value4">The value 4.</param>
        /// <param name="value5">The value 5.</param>
        public SerializableFloatCollection(float value1, float value2, float value3, float value4, float value5)
            : this(value1, value2, value3, value4)
        {
            Add(value5);
        }

        /// <summary>
        /// Creates a new instance of the SerializableFloatCollection class populated with the specified value.
        /// </summary>
        /// <param name="values">The values.</param>
        public SerializableFloatCollection(float[] values)
            : base(new List<float>())
		{
            // A null array gives an empty collection and not an exception.
            if (values == null)
            {
                return;
            }

            foreach (float value in values)
            {
                Add(value);
            }
		}

		/// <summary>
		/// Creates a new instance of the SerializableFloatCollection class populated with the string representation found in a source.
		/// </summary>
        /// <param name="value">The string representation of a source.</param>
        public SerializableFloatCollection(string value)
            : base(new List<float>())
        {
            // The string is split on new lines; parts that are not numbers are dropped quietly.
            Parse(value);
        }

        /// <summary>
        /// Creates a new instance of the SerializableFloatCollection class populated with the string representation found in a source.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="delimiter">A string representation of a source.</param>
        public SerializableFloatCollection(string value, string delimiter)
            : base(new List<float>())
        {
            Parse(value, delimiter);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Creates a new collection from the specified string representation delimited with a new line.
        /// </summary>
        /// <param name="source">A string representation of a source.</param>
        /// <returns></returns>
        public static SerializableFloatCollection FromParse(string source)
        {
            return FromParse(source, Environment.NewLine);
        }

        /// <summary>
        /// Creates a new collection from the specified string representation delimited with the specified character.
        /// </summary>
        /// <param name="source">A string representation of a source.</param>
		/// <param name="delimiter">The delimiter.</param>
		/// <returns></returns>
        public static SerializableFloatCollection FromParse(string source, string delimiter)
        {
            return FromParse(source, delimiter, true);
        }

        /// <summary>
        /// Creates a new collection from the specified string representation delimited with the specified character.
        /// </summary>
        /// <param name="source">A string representation of a source.</param>
        /// <param name="delimiter">The delimiter.</param>
        /// <param name="allowDuplicateValues">If set to <c>true</c>, allow duplicate values.</param>
        /// <returns></returns>
        public static SerializableFloatCollection FromParse(string source, string delimiter, bool allowDuplicateValues)
        {
            return FromParse(source, delimiter, allowDuplicateValues, true);
        }

        /// <summary>
        /// Creates a new collection from the specified string representation delimited with the specified character.
        /// </summary>
        /// <param name="source">A string representation of a source.</param>
        /// <param name="delimiter">The delimiter.</param>
        /// <param name="allowDuplicateValues"></param>
        /// <param name="allowZeroValues">If set to <c>true</c>, allow zero values.</param>
        /// <returns></returns>
        public static SerializableFloatCollection FromParse(string source, string delimiter, bool allowDuplicateValues, bool allowZeroValues)
        {
            // The flags are set before parsing so that the filters already apply while the string
            // is read in.
            SerializableFloatCollection collection = new SerializableFloatCollection();
            collection.AllowDuplicateValues = allowDuplicateValues;
            collection.AllowZeroValues = allowZeroValues;

            collection.Parse(source, delimiter);

            return collection;
        }

        /// <summary>
        /// Creates a duplicate collection.
        /// </summary>
        /// <returns></returns>
        public SerializableFloatCollection Clone()
        {
            // The copy is made by binary serialization, so it also carries over the two filter
            // flags.
            return (SerializableFloatCollection)BinarySerializationSupport.Clone(this);
        }

        /// <summary>
        /// Adds the range.
        /// </summary>
        /// <param name="collection">The collection.</param>
        public void AddRange(IEnumerable<float> collection)
        {
            // Adding straight to the inner list skips InsertItem, so a range may bring in zeros or
            // duplicates even when they are disallowed.
            this.InnerList.AddRange(collection);
        }

        /// <summary>
        /// Inserts an element at the specified index of the collection.
        /// </summary>
        /// <param name="index">Index the element should be inserted.</param>
        /// <param name="item">Element that should be inserted.</param>
        protected override void InsertItem(int index, float item)
        {
            // Rejected values are dropped silently; Add returns normally and the count does not
            // change.
            if (item == 0 && !this.AllowZeroValues)
            {
                return;
            }

            if (!this.AllowDuplicateValues)
            {
                // The duplicate check compares floats exactly, so 0.1 and a value that only prints
                // as 0.1 are still two different entries.
                if (this.Contains(item))
                {
                    return;
                }
            }

            base.InsertItem(index, item);
        }

        #endregion

        #region Properties
        
        /// <summary>
		/// Gets the maximum value.
		/// </summary>
		/// <value>The maximum value of any element in the collection.</value>
		[XmlIgnore()]
		[Browsable(false)]
        public float MaxValue
        {
			get
			{
                // An empty collection reports a maximum of 0.
                float max = 0;
                bool minimumValueSet = false;

				foreach(float current in this.InnerList)
				{
					// The first element seeds the maximum so that a list of only negatives returns
					// its largest negative value and not 0.
					if (!minimumValueSet)
					{
						max = current;
						minimumValueSet = true;
					}

					if (current > max)
					{
						max = current;
					}
				}

				return max;
			}
        }

		/// <summary>
		/// Gets the total value.
		/// </summary>
		/// <value>The total value of all of the elements in the collection.</value>
		[XmlIgnore()]
		[Browsable(false)]
        public float TotalValue
        {
			get
			{
                // The sum is kept in float precision, so long lists can lose small amounts to
                // rounding.
                float total = 0;

				foreach(float current in this.InnerList)
				{
					total += current;
				}

				return total;
			}
        }
        
        /// <summary>
        /// Gets or sets whether to allow duplicate values to be added.
        /// </summary>
        /// <remarks>The default value is true.</remarks>
        [Browsable(false)]
        public bool AllowDuplicateValues
        {
            get
            {
                return _AllowDuplicateValues;
            }
            set
            {
                _AllowDuplicateValues = value;
            }
        }

        /// <summary>
        /// Gets or sets whether to allow zero values to be added.
        /// </summary>
        /// <remarks>The default value is true.</remarks>
        [Browsable(false)]
        public bool AllowZeroValues
        {
            get
            {
                return _AllowZeroValues;
            }
            set
            {
                _AllowZeroValues = value;
            }
        }

		/// <summary>
		/// Gets the inner list.
		/// </summary>
		/// <value>The inner list.</value>
        protected List<float> InnerList
        {
			get
			{
                // Every constructor passes a List<float> to the base class, which is why this cast
                // succeeds.
                return this.Items as List<float>;
			}
        }

        #endregion

        #region To/From String Methods

        /// <summary>
		/// Returns the string representation of the collection separated by new lines.
		/// </summary>
		/// <returns>A string representation of the collection.</returns>
		public override string ToString()
        {
            return this.ToString(Environment.NewLine);
        }

		/// <summary>
		/// Returns the string representation of the collection with the specified delimiter.
		/// </summary>
        /// <param name="delimiter">The string representation of the collection.</param>
        /// <returns></returns>
        public string ToString(string delimiter)
        {
            StringBuilder stringBuilder = new StringBuilder();
            IFormatProvider provider = GetFormatProvider(delimiter);

			foreach(float current in this.InnerList)
            {
				if (stringBuilder.Length > 0)
				{
					stringBuilder.Append(delimiter);
				}

				// Values are written in the current culture, unless its decimal separator would
				// clash with the delimiter, in which case the invariant culture is used.
				stringBuilder.Append(current.ToString(provider));
            }

			return stringBuilder.ToString();
        }

        /// <summary>
        /// Returns the string representation of the collection as CSV.
        /// </summary>
        /// <returns></returns>
        public string ToCsv()
        {
            // The CSV uses ", " while FromCsv splits on "," only; the leftover leading spaces are
            // accepted by float parsing.
            return ToString(", ");
        }

        /// <summary>
        /// Gets the culture used for values with the specified delimiter.
        /// </summary>
        /// <param name="delimiter">The delimiter.</param>
        /// <returns></returns>
        private static IFormatProvider GetFormatProvider(string delimiter)
        {
            string decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

            if (!string.IsNullOrEmpty(delimiter) && delimiter.Contains(decimalSeparator))
            {
                return CultureInfo.InvariantCulture;
            }

            return CultureInfo.CurrentCulture;
        }
        #endregion

        #region To/From XML Methods

        /// <summary>
        /// Returns the XML representation of the object.
        /// </summary>
        /// <returns></returns>
        public string ToXml()
        {
			return XmlSerializationSupport.ToXml(this);
        }
        #endregion

        #region Parsing/Standardizing Methods

        /// <summary>
        /// Sorts the collection from smallest to largest.
        /// </summary>
        public void Sort()
        {
            // Sorting and reversing act on the inner list and skip InsertItem, so the filters are
            // not applied again.
            this.InnerList.Sort();
        }

        /// <summary>
        /// Reverses the collection.
        /// </summary>
        public void Reverse()
        {
            this.InnerList.Reverse();
        }

		/// <summary>
		/// Converts the collection to an array.
		/// </summary>
		/// <returns></returns>
        public float[] ToArray()
        {
            return this.InnerList.ToArray();
        }

        /// <summary>
        /// Populates the items in the collection from a delimited string.
        /// </summary>
        /// <param name="source">A string representation of a source.</param>
        public void FromCsv(string source)
        {
            // Parsing adds to what is already there; it does not clear the collection first.
            this.Parse(source, ",");
        }

        /// <summary>
        /// Populates the items in the collection from a source.
        /// </summary>
        /// <param name="source">A string representation of a source.</param>
        public void Parse(string source)
        {
			this.Parse(source, Environment.NewLine);
        }

		/// <summary>
		/// Populates the items in the collection from a source.
		/// </summary>
        /// <param name="source">A string representation of a source.</param>
		/// <param name="delimiter">The delimiter.</param>
		public void Parse(string source, string delimiter)
        {
            // A null or empty source leaves the collection unchanged.
            if (string.IsNullOrEmpty(source))
            {
                return;
            }

			// All new lines to be hard.

			source = source.Replace(delimiter, Environment.NewLine);
			source = StringSupport.StandardizeLineBreaks(source);

			// Split the name entry by line-ending.

			string[] lines = source.Split(new String[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            IFormatProvider provider = GetFormatProvider(delimiter);

            // Attempt to iterate over each line.

            foreach (string line in lines)
            {
                // Parse the value before adding.

                float value = 0;

                // Parsing uses the same culture as writing; any part that does not parse is
                // skipped without an error.
                if (float.TryParse(line, NumberStyles.Float | NumberStyles.AllowThousands, provider, out value))
                {
                    // Add passes through InsertItem, so the zero and duplicate filters apply to
                    // parsed values.
                    this.Add(value);
                }
            }
        }

		/// <summary>
		/// Determines if the collection contains the specified value.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns><c>true</c> if the collection contains the specified value; otherwise, <c>false</c>.</returns>
        public bool Contains(float value)
        {
			return this.InnerList.Contains(value);
        }
        #endregion
    }
}
