/*
 * Holds a DateTime list that filters what it accepts and converts to and from delimited text.
 * Every Add or Insert passes through InsertItem, which silently drops values outside
 * MinAllowedValue to MaxAllowedValue and, by default, duplicates. Parse feeds text through the
 * same path, while ToString and ToCsv write the items back out in list order.
 */
namespace CALSANEX.Support
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Text;
	using System.Xml.Serialization;

	[Serializable()]
	[Editor(typeof(AdvancedCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public class SerializableDateTimeCollection : System.Collections.ObjectModel.Collection<DateTime>
	{
		#region Private Member Variables
		private bool _AllowDuplicateValues = false;
		private DateTime _MinAllowedValue = DateTime.MinValue;
		private DateTime _MaxAllowedValue = DateTime.MaxValue;
		#endregion

		#region Constructor
		public SerializableDateTimeCollection()
			: base(new List<DateTime>())
		{
		}

		/// <summary>
		/// Wraps the given list, so items it already holds skip the range and duplicate checks.
		/// </summary>
		public SerializableDateTimeCollection(List<DateTime> list)
			: base(list)
		{
		}

		/// <summary>
		/// Constructors check values against the default settings, since the limits and the
		/// duplicate setting can only be changed afterwards. Changing them later does not recheck
		/// existing items.
		/// </summary>
		public SerializableDateTimeCollection(DateTime value)
			: base(new List<DateTime>())
		{
			this.Add(value);
		}

		public SerializableDateTimeCollection(DateTime value1, DateTime value2)
			: this(value1)
		{
			this.Add(value2);
		}

		public SerializableDateTimeCollection(DateTime[] values)
			: base(new List<DateTime>())
		{
			if (values == null)
				return;

			foreach (DateTime value in values)
				this.Add(value);
		}

		public SerializableDateTimeCollection(string value)
			: base(new List<DateTime>())
		{
			Parse(value);
		}

		public SerializableDateTimeCollection(string value, string delimiter)
			: base(new List<DateTime>())
		{
			Parse(value, delimiter);
		}
		#endregion

		#region Public Instance Methods
		public SerializableDateTimeCollection Clone()
		{
			return (SerializableDateTimeCollection)BinarySerializationSupport.Clone(this);
		}

		public void AddRange(IEnumerable<DateTime> collection)
		{
			// Adds straight to the backing list, so the range and duplicate checks in InsertItem
			// are not applied.
			this.InnerList.AddRange(collection);
		}

		protected override void InsertItem(int index, DateTime item)
		{
			if (item < this.MinAllowedValue)
				return;

			if (item > this.MaxAllowedValue)
				return;

			// Rejected values are dropped without an exception, so Count may grow by less than the
			// number of items added.
			if (!this.AllowDuplicateValues && this.Contains((DateTime)item))
				return;

			base.InsertItem(index, item);
		}
		#endregion

		#region Public Instance Properties
		[XmlIgnore]
		[Browsable(false)]
		public DateTime MaxValue
		{
			get
			{
				// Returns the latest item, or DateTime.MinValue for an empty list.
				DateTime result = DateTime.MinValue;
				foreach (DateTime value in this.InnerList)
				{
					if (value > result)
						result = value;
				}

				return result;
			}
		}

		[Browsable(false)]
		public bool AllowDuplicateValues
		{
			get { return _AllowDuplicateValues; }
			set { _AllowDuplicateValues = value; }
		}

		[Browsable(false)]
		public DateTime MinAllowedValue
		{
			get { return _MinAllowedValue; }
			set { _MinAllowedValue = value; }
		}

		[Browsable(false)]
		public DateTime MaxAllowedValue
		{
			get { return _MaxAllowedValue; }
			set { _MaxAllowedValue = value; }
		}

		protected List<DateTime> InnerList
		{
			get { return (List<DateTime>)this.Items; }
		}
		#endregion

		#region Serialization
		public override string ToString()
		{
			return this.ToString(Environment.NewLine);
		}

		/// <summary>
		/// Joins display values with the delimiter; the parameterless ToString uses
		/// Environment.NewLine.
		/// </summary>
		public string ToString(string delimiter)
		{
			StringBuilder builder = new StringBuilder();
			foreach (DateTime item in this.InnerList)
			{
				if (builder.Length > 0)
					builder.Append(delimiter);
				builder.Append(StringSupport.GetDisplayValue(item));
			}

			return builder.ToString();
		}

		public string ToCsv()
		{
			return this.ToString(", ");
		}

		public string ToXml()
		{
			return XmlSerializationSupport.ToXml(this);
		}
		#endregion

		public void Sort()
		{
			this.InnerList.Sort();
		}

		public void Reverse()
		{
			this.InnerList.Reverse();
		}

		public DateTime[] ToArray()
		{
			return this.InnerList.ToArray();
		}

		public void FromCsv(string source)
		{
			this.Parse(source, ",");
		}

		public void Parse(string source)
		{
			Parse(source, Environment.NewLine);
		}

		public void Parse(string source, string delimiter)
		{
			if (string.IsNullOrEmpty(source))
				return;

			// Each delimiter becomes a line break before splitting, so a,,b with a comma delimiter
			// yields a and b, and the empty piece is removed.
			source = source.Replace(delimiter, System.Environment.NewLine);
			source = StringSupport.StandardizeLineBreaks(source);

			foreach (string line in source.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries))
			{
				string cleanLine = StringSupport.CleanString(line);
				// Pieces that IsDateTime does not accept are skipped silently. Accepted ones are
				// added to any existing items rather than replacing them.
				if (StringSupport.IsDateTime(cleanLine))
					this.Add(DateTime.Parse(cleanLine));
			}
		}

		public bool Contains(DateTime value)
		{
			return this.InnerList.Contains(value);
		}
	}
}
