/*
 * Holds Month values in a list whose additions skip repeats and the zero value. It converts to and
 * from delimited text, to localized month names and to XML, and deep-copies through
 * BinarySerializationSupport. All adds pass through the InsertItem override, so parsed input may
 * contain repeats without harm.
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
    [TypeConverter(typeof(SerializableMonthCollectionConverter))]
    public class SerializableMonthCollection : Collection<Month>
    {
        public SerializableMonthCollection()
            : base(new List<Month>())
        {
        }

        public SerializableMonthCollection(SerializableStringCollection values)
            : this()
        {
            // Reads the string form of the given collection, split on line breaks; a null
            // collection throws.
            this.Parse(values);
        }

        public SerializableStringCollection ToDisplayNames()
        {
            var result = new SerializableStringCollection();

            foreach (var item in this.Items)
            {
                // Each Month's numeric value is used as the month number, which GetMonthName
                // accepts only from 1 to 13 and otherwise throws.
                result.Add(CultureInfo.CurrentUICulture.DateTimeFormat.GetMonthName((int)item));
            }

            return result;
        }

        public SerializableMonthCollection Clone()
        {
            return (SerializableMonthCollection)BinarySerializationSupport.Clone(this);
        }

        protected override void InsertItem(int index, Month item)
        {
            // The zero value of Month is rejected before the duplicate check, so adding it does
            // nothing.
            if (item == default(Month))
            {
                return;
            }

            // Repeats are dropped silently for both Add and Insert.
            if (this.Contains(item))
            {
                return;
            }

            base.InsertItem(index, item);
        }

        protected List<Month> InnerList
        {
            get
            {
                return (List<Month>)this.Items;
            }
        }

        public override string ToString()
        {
            return this.ToString(Environment.NewLine);
        }

        public string ToString(string delimiter)
        {
            var stringBuilder = new StringBuilder();

            foreach (var item in this.InnerList)
            {
                if (stringBuilder.Length > 0)
                {
                    stringBuilder.Append(delimiter);
                }

                // Enum names are joined in list order with no trailing delimiter.
                stringBuilder.Append(item.ToString());
            }

            return stringBuilder.ToString();
        }

        public string ToCsv()
        {
            return this.ToString(", ");
        }

        public void Parse(SerializableStringCollection values)
        {
            this.Parse(values.ToString(), Environment.NewLine);
        }

        public void Parse(string source)
        {
            this.Parse(source, Environment.NewLine);
        }

        /// <summary>
        /// Adds to the existing items without clearing them. Each delimiter becomes a line break so
        /// one split covers both, and empty pieces are dropped. Matching ignores case, and values
        /// EnumSupport.CanParse rejects are skipped rather than raising an error.
        /// </summary>
        public void Parse(string source, string delimiter)
        {
            if (string.IsNullOrEmpty(source))
            {
                return;
            }

            source = source.Replace(delimiter, Environment.NewLine);
            source = StringSupport.StandardizeLineBreaks(source);

            string[] values = source.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

            foreach (var value in values)
            {
                if (EnumSupport.CanParse(typeof(Month), value))
                {
                    Month item = (Month)Enum.Parse(typeof(Month), value, true);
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
            // Orders by the underlying Month value, not by name.
            this.InnerList.Sort();
        }

        public bool Contains(Month value)
        {
            return this.InnerList.Contains(value);
        }
    }
}
