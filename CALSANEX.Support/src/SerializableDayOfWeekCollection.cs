/*
 * Holds a set of distinct DayOfWeek values that serializes to text. InsertItem drops duplicates,
 * ToString and ToCsv write enum names joined by a delimiter, and Parse splits a delimited string
 * and adds each token that EnumSupport.CanParse accepts. The converter named in the attribute uses
 * Parse with commas in one direction and ToCsv in the other.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;
using System.Xml.Serialization;

namespace CALSANEX.Support
{
	[Serializable]
	[Editor(typeof( AdvancedCollectionEditor ), typeof( UITypeEditor ))]
	[TypeConverter(typeof(SerializableDayOfWeekCollectionConverter))]
	public class SerializableDayOfWeekCollection : Collection<DayOfWeek>
	{
		#region Constructors
		public SerializableDayOfWeekCollection(): base(new List<DayOfWeek>())
		{
		}
		#endregion
		#region Methods
		public SerializableStringCollection ToDisplayNames()
		{
			// Fetch day names from the current UI culture
			SerializableStringCollection displayNames = new SerializableStringCollection();
			// Names come from the current UI culture in collection order; Parse reads them back
			// only where they match the enum member names.
			foreach(DayOfWeek dayOfWeek in this.Items) displayNames.Add(CultureInfo.CurrentUICulture.DateTimeFormat.GetDayName(dayOfWeek));
			return displayNames;
		}
		public SerializableDayOfWeekCollection Clone()
		{
			return (SerializableDayOfWeekCollection)BinarySerializationSupport.Clone(this);
		}
		/// <summary>
		/// Add and Insert both route through here, so a duplicate day is dropped silently rather
		/// than throwing.
		/// </summary>
		protected override void InsertItem(int index, DayOfWeek item)
		{
			// Protect against duplicates
			if(this.Contains(item))return;

			// Insert item
			base.InsertItem(index, item);
		}
		protected List<DayOfWeek> InnerList
		{
			get
			{
				// The cast holds because the constructor passes a List to the base collection.
				return (List<DayOfWeek>)this.Items;
			}
		}
		#endregion
		#region Overrides
		public override string ToString()
		{
			return this.ToString(Environment.NewLine);
		}
		#endregion
		#region Converters and Parsers
		public string ToString(string delimiter)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			foreach(DayOfWeek child in InnerList)
			{
				if(sb.Length > 0)sb.Append(delimiter);
				sb.Append(child.ToString());
			}
			return sb.ToString();
		}
		public string ToCsv()
		{
			return this.ToString(", ");
		}
		public void Parse(string source)
		{
			this.Parse(source, Environment.NewLine);
		}
		/// <summary>
		/// Replaces each delimiter with a line break, splits, and drops empty entries; tokens
		/// CanParse rejects are skipped without error. It appends to the existing items rather than
		/// clearing them. Example: "Monday,Friday,Blursday" with "," adds Monday and Friday.
		/// </summary>
		public void Parse(string source, string delimiter)
		{
			if(String.IsNullOrEmpty(source))return;
			source = source.Replace(delimiter, Environment.NewLine);
			source = StringSupport.StandardizeLineBreaks(source);
			string[] lines = source.Split(new string[]{ Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
			foreach(string line in lines)
			{
				if(EnumSupport.CanParse(typeof(DayOfWeek), line))
				{
					DayOfWeek dayOfWeek = (DayOfWeek)Enum.Parse(typeof(DayOfWeek), line, true);
					this.Add(dayOfWeek);
				}
			}
		}
		public string ToXml()
		{
			return XmlSerializationSupport.ToXml(this);
		}
		/// <summary>
		/// Sorts by enum value, so Sunday comes first.
		/// </summary>
		public void Sort()
		{
			this.InnerList.Sort();
		}
		#endregion
		#region Contains
		public bool Contains(DayOfWeek value)
		{
			return this.InnerList.Contains(value);
		}
		#endregion
	}
}
