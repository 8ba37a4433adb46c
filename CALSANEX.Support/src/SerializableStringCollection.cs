/*
 * Keeps an observable list of strings that filters insertions. By default values are trimmed, and
 * blank values and case-insensitive duplicates are dropped. Adds through Add all pass through the
 * InsertItem override, including those from the string constructors, Parse, FromSplit, Merge and
 * CleanStrings. That override uses this class's own Contains, so CaseSensitive and TrimValues
 * decide what counts as the same value. Reverse, Sort and Shuffle reorder the underlying List
 * directly and raise no CollectionChanged events. Equality compares contents as multisets,
 * ignoring order, using clones of both sides.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Collections.ObjectModel;

namespace CALSANEX.Support
{
	[Serializable()]
	[System.ComponentModel.Editor("System.Windows.Forms.Design.StringCollectionEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
	public class SerializableStringCollection : ObservableCollection<string>, IEquatable<SerializableStringCollection>
	{
		#region constructors

		// required for design time support to work...
		public SerializableStringCollection() : base(new List<string>())
		{
		}

		/// <summary>
		/// The base constructor takes these items as given without calling InsertItem, so blanks
		/// and duplicates in the list are kept.
		/// </summary>
		public SerializableStringCollection(List<string> list) : base(list)
		{
		}

		/// <summary>
		/// Wraps the items in a new List so the InnerList cast holds; as with the List constructor,
		/// InsertItem's filters are not applied.
		/// </summary>
		public SerializableStringCollection(Collection<string> collection) : base(new List<string>(collection)) { }

		public SerializableStringCollection(StringCollection stringCollection) : this(stringCollection, false, false) { }

		public SerializableStringCollection(StringCollection stringCollection, bool allowEmptyValues) : this(stringCollection, allowEmptyValues, false) { }

		/// <summary>
		/// AllowEmptyValues is set before the loop so it governs these adds, and sorting runs only
		/// after filtering; a null source leaves the collection empty.
		/// </summary>
		public SerializableStringCollection(StringCollection stringCollection, bool allowEmptyValues, bool sort) : base(new List<string>())
		{
			AllowEmptyValues = allowEmptyValues;

			if (stringCollection == null) return;

			foreach (string value in stringCollection) this.Add(value);

			if (sort) Sort();
		}

		/// <summary>
		/// Each chained constructor adds one more value under the default flags, so ("a", "A")
		/// holds only "a" because duplicates are matched without regard to case.
		/// </summary>
		public SerializableStringCollection(string value1) : base(new List<string>()) { Add(value1); }

		public SerializableStringCollection(string value1, string value2) : this(value1) { Add(value2); }

		public SerializableStringCollection(string value1, string value2, string value3) : this(value1, value2) { Add(value3); }

		public SerializableStringCollection(string value1, string value2, string value3, string value4) : this(value1, value2, value3) { Add(value4); }

		public SerializableStringCollection(string value1, string value2, string value3, string value4, string value5) : this(value1, value2, value3, value4) { Add(value5); }

		public SerializableStringCollection(string[] values) : base(new List<string>())
		{
			if (values == null) return;

			foreach (string value in values) Add(value);
		}

		public SerializableStringCollection(string[] values, bool allowEmptyValues) : this(values, allowEmptyValues, false) { }

		public SerializableStringCollection(string[] values, bool allowEmptyValues, bool sort) : base(new List<string>())
		{
			AllowEmptyValues = allowEmptyValues;

			if (values == null) return;

			foreach (string value in values) Add(value);

			if (sort) Sort();
		}

		/// <summary>
		/// This is the only constructor that sets AllowDuplicateValues, which is why CleanStrings
		/// uses it to carry both flags over.
		/// </summary>
		public SerializableStringCollection(bool allowDuplicateValues, bool allowEmptyValues) : base(new List<string>())
		{
			AllowDuplicateValues = allowDuplicateValues;
			AllowEmptyValues = allowEmptyValues;
		}

		#endregion

		#region static methods

		/// <summary>
		/// Equals and RemoveInvalidIPAddresses consume or enumerate this copy, which relies on the
		/// type being marked Serializable.
		/// </summary>
		public SerializableStringCollection Clone()
		{
			return (SerializableStringCollection) BinarySerializationSupport.Clone(this);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Acts on the underlying list, so bindings receive no CollectionChanged notification.
		/// </summary>
		public void Reverse()
		{
			InnerList.Reverse();
		}

		/// <summary>
		/// Returns string.Empty instead of throwing when the collection is empty.
		/// </summary>
		public string GetLastValue()
		{
			if (Count == 0) return string.Empty;
			return this[Count - 1];
		}

		/// <summary>
		/// Splits on Environment.NewLine, dropping duplicates and blank lines.
		/// </summary>
		public static SerializableStringCollection FromParse(string value)
		{
			return FromParse(value, false, Environment.NewLine, false);
		}

		public static SerializableStringCollection FromParse(string value, bool allowDuplicateValues)
		{
			return FromParse(value, allowDuplicateValues, Environment.NewLine, false);
		}

		public static SerializableStringCollection FromParse(string value, bool allowDuplicateValues, string delimiter)
		{
			return FromParse(value, allowDuplicateValues, delimiter, false);
		}

		public static SerializableStringCollection FromParse(string value, bool allowDuplicateValues, string delimiter, bool allowEmptyValues)
		{
			// The flags are set in the initializer, before Parse runs, so they apply to every
			// parsed value.
			SerializableStringCollection collection = new SerializableStringCollection
			{
				AllowDuplicateValues = allowDuplicateValues,
				AllowEmptyValues = allowEmptyValues
			};

			collection.Parse(value, delimiter);

			return collection;
		}

		public static SerializableStringCollection FromSplit(string value, string delimiter)
		{
			return FromSplit(value, delimiter, false);
		}

		public static SerializableStringCollection FromSplit(string value, string delimiter, bool allowEmptyValues)
		{
			// Null or empty input gives an empty collection with default flags.
			if (string.IsNullOrEmpty(value)) return new SerializableStringCollection();

			// For "a,,b,a" split on ",", the result is ["a","b"]; with allowEmptyValues it is
			// ["a","","b"]. The second "a" is dropped as a duplicate in both cases, and ""
			// survives because Contains never reports an empty string as present.
			StringSplitOptions options = allowEmptyValues ? StringSplitOptions.None : StringSplitOptions.RemoveEmptyEntries;

			return new SerializableStringCollection(value.Split(new string[] { delimiter }, options), allowEmptyValues);
		}

		public void Merge(SerializableStringCollection collection)
		{
			Merge(collection, false);
		}

		/// <summary>
		/// With allowNull false, a null collection reaches AddRange, and its foreach throws
		/// NullReferenceException.
		/// </summary>
		public void Merge(SerializableStringCollection collection, bool allowNull)
		{
			if (allowNull && collection == null) return;

			AddRange(collection);
		}

		public void AddRange(IEnumerable<string> collection)
		{
			foreach (string value in collection) this.Add(value);
		}

		protected override void InsertItem(int index, string item)
		{
			// The blank check looks at the untrimmed item and rejects null, empty and
			// whitespace-only values. The duplicate check uses the trimmed value, so " a " is
			// rejected when "a" is already present. A null item with TrimValues on throws at Trim
			// before either check.
			string insert = TrimValues ? item.Trim() : item;

			if (!AllowEmptyValues && string.IsNullOrWhiteSpace(item)) return;

			if (!AllowDuplicateValues && this.Contains(insert)) return;

			base.InsertItem(index, insert);
		}
		#endregion

		#region instance properties

		/// <summary>
		/// False by default, so Contains, IndexOf, GetInstanceCount, the StartsWith/EndsWith checks
		/// and Equals all ignore case.
		/// </summary>
		public bool CaseSensitive
		{
			get { return _CaseSensitive; }
			set { _CaseSensitive = value; }
		}
		private bool _CaseSensitive;

		public bool AllowDuplicateValues
		{
			get { return _AllowDuplicateValues; }
			set
			{
				_AllowDuplicateValues = value;
			}
		}
		private bool _AllowDuplicateValues;

		public bool AllowEmptyValues
		{
			get { return _AllowEmptyValues; }
			set
			{
				_AllowEmptyValues = value;
			}
		}
		private bool _AllowEmptyValues;

		public bool TrimValues
		{
			get { return _TrimValues; }
			set { _TrimValues = value; }
		}
		/// <summary>
		/// Defaults to true, so values are trimmed on insert and again before each Contains lookup.
		/// </summary>
		private bool _TrimValues = true;

		[XmlIgnore()]
		[System.ComponentModel.Browsable(false)]
		public bool HasValues
		{
			get { return (Items.Count > 0); }
		}

		protected List<string> InnerList
		{
			// The cast holds because every constructor gives the base a List<string>.
			get { return (List<string>)Items; }
		}
		#endregion

		#region instance methods

		public override string ToString()
		{
			return ToString(Environment.NewLine);
		}

		public string ToString(string delimiter)
		{
			return string.Join(delimiter, InnerList.ToArray());
		}

		public void RemoveInvalidIPAddresses()
		{
			// Enumerates a clone while removing from this instance, because Remove changes this
			// collection and enumerating a collection that is being modified throws.
			SerializableStringCollection collection = Clone();
			foreach (string value in collection)
			{
				if (StringSupport.IsValidIPAddress(value)) continue;
				Remove(value);
			}
		}

		public string ToCsv()
		{
			return ToString(", ");
		}

		public string ToEncodedCsv()
		{
			// Unlike ToCsv, which joins raw values with ", ", each value here is prepared by
			// CsvSupport for a "," delimiter and joined without spaces.
			List<string> values = new List<string>();
			foreach (string item in this)
			{
				string value = CsvSupport.PrepareValue(item, ",", false);
				values.Add(value);
			}
			return string.Join(",", values.ToArray());
		}

		public string ToXml()
		{
			return XmlSerializationSupport.ToXml(this);
		}

		public void Sort()
		{
			InnerList.Sort();
		}

		public void Shuffle()
		{
			using (System.Security.Cryptography.RandomNumberGenerator rng = System.Security.Cryptography.RandomNumberGenerator.Create())
			{
				// Walks counter from the last index down to 1, swapping each position with the
				// index rng.Next(0, counter) returns. Collections of zero or one item stay
				// unchanged, and no change notifications are raised.
				int counter = InnerList.Count;

				while (counter > 1)
				{
					// Decrease counter by 1.
					counter--;

					int temp = rng.Next(0, counter);

					// Swap list[counter] with list[temp].
					string value = InnerList[temp];
					InnerList[temp] = InnerList[counter];
					InnerList[counter] = value;
				}
			}
		}

		public string[] ToArray()
		{
			return InnerList.ToArray();
		}

		#region parse management

		public void FromCsv(string source)
		{
			Parse(source, ",");
		}

		public void Parse(string source)
		{
			Parse(source, Environment.NewLine);
		}

		public void Parse(string source, string delimiter)
		{
			// Line breaks are standardized before the branch so that splitting on
			// Environment.NewLine matches every line.
			source = StringSupport.StandardizeLineBreaks(source);

			if (delimiter == Environment.NewLine)
			{
				if (string.IsNullOrEmpty(source)) return;
				// Empty lines are kept by Split, but Add still drops them unless AllowEmptyValues
				// is set.
				foreach (string line in source.Split(new string[] { delimiter }, StringSplitOptions.None)) this.Add(line);
			}
			else
			{
				// Any other delimiter goes to CsvParser with both flags, and each result still
				// passes InsertItem's filters.
				foreach (string value in CsvParser.ParseLine(source, delimiter, AllowEmptyValues, AllowDuplicateValues)) this.Add(value);
			}
		}
		#endregion

		#region value methods

		/// <summary>
		/// Hides the base IndexOf and compares through StringSupport.Equals using the inverse of
		/// CaseSensitive; returns -1 when nothing matches.
		/// </summary>
		public int IndexOf(string value)
		{
			int counter = 0;

			foreach (string item in Items)
			{
				if (StringSupport.Equals(value, item, false, !this.CaseSensitive)) return counter;

				counter++;
			}

			return -1;
		}

		public int GetInstanceCount(string value)
		{
			int counter = 0;

			foreach (string item in Items)
				if (StringSupport.Equals(value, item, false, !this.CaseSensitive)) counter++;

			return counter;
		}

		public SerializableStringCollection CleanStrings()
		{
			return CleanStrings(false, true);
		}

		public SerializableStringCollection CleanStrings(bool replaceHtml)
		{
			return CleanStrings(replaceHtml, true);
		}

		public SerializableStringCollection CleanStrings(bool replaceHtml, bool trim)
		{
			// Copies the duplicate and empty flags. TrimValues is set to trim only while the
			// cleaned values are added and is then reset to this instance's setting, so cleaned
			// values that become blank or duplicates are dropped.
			SerializableStringCollection collection = new SerializableStringCollection(this.AllowDuplicateValues, this.AllowEmptyValues);

			collection.TrimValues = trim;

			foreach (string value in this) collection.Add(StringSupport.CleanString(value, replaceHtml, trim));

			collection.TrimValues = this.TrimValues;

			return collection;
		}

		public bool Contains(string value)
		{
			value = TrimValues ? value.Trim() : value;

			// Comparison here is ordinal, unlike the culture-based StartsWith, EndsWith and Equals
			// checks.
			StringComparison comparisonType = CaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;

			// A match counts only if Find returns a non-empty string, so a stored empty string is
			// never reported as contained.
			return (!string.IsNullOrEmpty(InnerList.Find(delegate (string other) { return string.Equals(value, other, comparisonType); })));
		}

		public bool ContainsAll(SerializableStringCollection other)
		{
			// Returns true when other is empty.
			foreach (string value in other) if (!Contains(value)) return false;
			return true;
		}

		public bool ContainsAny(SerializableStringCollection other)
		{
			// Returns false when other is empty.
			foreach (string value in other) if (Contains(value)) return true;
			return false;
		}

		public bool ContainsOnly(SerializableStringCollection other)
		{
			// Checks this collection's values against other, using other's CaseSensitive and
			// TrimValues; an empty collection returns true.
			foreach (string value in this) if (!other.Contains(value)) return false;
			return true;
		}

		public bool ContainsEndsWith(string value)
		{
			// A null or empty prefix or suffix returns false before any search.
			if (string.IsNullOrEmpty(value)) return false;

			StringComparison comparisonType = CaseSensitive ? StringComparison.InvariantCulture : StringComparison.InvariantCultureIgnoreCase;

			return (!string.IsNullOrEmpty(InnerList.Find(delegate (string other) { return other.EndsWith(value, comparisonType); })));
		}

		public bool ContainsStartsWith(string value)
		{
			if (string.IsNullOrEmpty(value)) return false;

			StringComparison comparisonType = CaseSensitive ? StringComparison.InvariantCulture : StringComparison.InvariantCultureIgnoreCase;

			return (!string.IsNullOrEmpty(InnerList.Find(delegate (string other) { return other.StartsWith(value, comparisonType); })));
		}
		#endregion

		#region logical methods

		public override bool Equals(object obj)
		{
			if (!(obj is CALSANEX.Support.SerializableStringCollection))
				return false;

			return this.Equals((SerializableStringCollection)obj);
		}

		public bool Equals(SerializableStringCollection other)
		{
			return Equals(this, other);
		}

		public static bool Equals(SerializableStringCollection value1, SerializableStringCollection value2)
		{
			if ((object)value1 == null && (object)value2 == null) return true;

			if ((object)value1 == null) return false;

			if ((object)value2 == null) return false;

			// Case is ignored unless either side is case-sensitive.
			StringComparison comparisonType = (value1.CaseSensitive || value2.CaseSensitive) ? StringComparison.InvariantCulture : StringComparison.InvariantCultureIgnoreCase;
			SerializableStringCollection first = value1.Clone();
			SerializableStringCollection second = value2.Clone();

			// Both passes are needed: ["a","a"] against ["a"] passes the first pass because the
			// clone of ["a"] empties, but fails the second because one "a" is left in the clone of
			// ["a","a"].
			if (!EqualsPass(value1, second, comparisonType)) return false;

			if (!EqualsPass(value2, first, comparisonType)) return false;

			return true;
		}

		/// <summary>
		/// Removes the first match in destination for each source value, so repeated values must
		/// match repeated entries; any leftover in destination means the two differ.
		/// </summary>
		private static bool EqualsPass(SerializableStringCollection source, SerializableStringCollection destination, StringComparison comparisonType)
		{
			foreach (string value in source)
			{
				int position = 0;
				bool found = false;
				foreach (string other in destination)
				{
					if (string.Equals(value, other, comparisonType))
					{
						found = true;
						break;
					}

					position++;
				}

				if (found) destination.RemoveAt(position);
			}

			if (destination.Items.Count > 0) return false;

			return true;
		}

		public static bool operator ==(SerializableStringCollection value1, SerializableStringCollection value2)
		{
			// Casting to object avoids calling this operator again while checking for null.
			if ((object)value1 == null) return ((object)value2 == null);

			return value1.Equals(value2);
		}

		public static bool operator !=(SerializableStringCollection value1, SerializableStringCollection value2)
		{
			return (!(value1 == value2));
		}
		#endregion

		#endregion
	}
}
