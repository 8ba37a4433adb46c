/*
 * Holds weekdays in a list whose additions skip repeats. It converts to and from delimited text,
 * to localized day names and to XML, and deep-copies through BinarySerializationSupport. Adds go
 * through the InsertItem override, so Parse can be fed overlapping input. Text output uses enum
 * names, while ToDisplayNames uses the current UI culture.
 */
namespace CALSANEX.XIA.Support
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Drawing.Design;
    using System.Text;

    [Serializable]
    [Editor(typeof(AdvancedCollectionEditor), typeof(UITypeEditor))]
    [TypeConverter(typeof(SerializableDayOfWeekCollectionConverter))]
    public class SerializableDayOfWeekCollection : Collection<DayOfWeek>
    {
        /// <summary>
        /// The List passed to the base is what InnerList casts back to.
        /// </summary>
        public SerializableDayOfWeekCollection()
            : base(new List<DayOfWeek>())
        {
        }

        public SerializableStringCollection ToDisplayNames()
        {
            var result = new SerializableStringCollection();

            foreach (var item in this.Items)
            {
                // Names follow the current UI culture, unlike ToString, which writes the enum
                // names.
                result.Add(CultureInfo.CurrentUICulture.DateTimeFormat.GetDayName(item));
            }

            return result;
        }

        public SerializableDayOfWeekCollection Clone()
        {
            return (SerializableDayOfWeekCollection)BinarySerializationSupport.Clone(this);
        }

        protected override void InsertItem(int index, DayOfWeek item)
        {
            // Add and Insert both land here, so a repeated day is ignored and the count does not
            // grow.
            if (this.Contains(item))
            {
                return;
            }

            base.InsertItem(index, item);
        }

        protected List<DayOfWeek> InnerList
        {
            get
            {
                return (List<DayOfWeek>)this.Items;
            }
        }

        public override string ToString()
        {
            return this.ToString(Environment.NewLine);
        }

        /// <summary>
        /// Joins enum names in list order: Monday then Friday with ", " gives "Monday, Friday", and
        /// an empty collection gives an empty string.
        /// </summary>
        public string ToString(string delimiter)
        {
            var stringBuilder = new StringBuilder();

            foreach (var item in this.InnerList)
            {
                if (stringBuilder.Length > 0)
                {
                    stringBuilder.Append(delimiter);
                }

                stringBuilder.Append(item.ToString());
            }

            return stringBuilder.ToString();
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
        /// Adds to the existing items without clearing them. Matching ignores case, repeats are
        /// dropped by InsertItem, and values EnumSupport.CanParse rejects are skipped rather than
        /// raising an error, so "Friday, monday, Friday" with ", " adds Friday and Monday.
        /// </summary>
        public void Parse(string source, string delimiter)
        {
            if (string.IsNullOrEmpty(source))
            {
                return;
            }

            // Each delimiter becomes a line break so a single split handles both the delimiter and
            // line breaks already in the input; empty pieces are removed.
            source = source.Replace(delimiter, Environment.NewLine);
            source = StringSupport.StandardizeLineBreaks(source);

            string[] values = source.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

            foreach (var value in values)
            {
                if (EnumSupport.CanParse(typeof(DayOfWeek), value))
                {
                    DayOfWeek item = (DayOfWeek)Enum.Parse(typeof(DayOfWeek), value, true);
                    this.Add(item);
                }
            }
        }

        public string ToXml()
        {
            return XmlSerializationSupport.ToXml(this);
        }

        public void Sort()
        {
            // Sorts by enum value, so Sunday comes first.
            this.InnerList.Sort();
        }

        public bool Contains(DayOfWeek value)
        {
            return this.InnerList.Contains(value);
        }
    }
}
