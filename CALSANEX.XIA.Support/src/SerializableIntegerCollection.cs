/*
 * A list of integers that can filter out zeros and repeats on insert, and convert to and from
 * delimited text. Add, Insert and the value constructors go through InsertItem, where
 * AllowZeroValues and AllowDuplicateValues apply. The constructors add their values before a
 * caller can change these flags, so they use the defaults: repeats are dropped and zeros are kept.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Text;
using System.Xml.Serialization;
using CALSANEX.XIA.Support.Resources;

namespace CALSANEX.XIA.Support;

[Serializable()]
[Editor(typeof(AdvancedCollectionEditor), typeof(UITypeEditor))]
[TypeConverter(typeof(SerializableIntegerCollectionConverter))]
public class SerializableIntegerCollection : System.Collections.ObjectModel.Collection<int> {
    #region Constructors

    public SerializableIntegerCollection()
        : base(new List<int>()) {
    }

    /// <summary>
    /// The given list is wrapped, not copied, and its contents are not filtered.
    /// </summary>
    public SerializableIntegerCollection(List<int> list)
        : base(list) {
    }

    public SerializableIntegerCollection(int value)
        : base(new List<int>()) => Add(value);

    /// <summary>
    /// With the default flags, new SerializableIntegerCollection(1, 1) holds a single 1.
    /// </summary>
    public SerializableIntegerCollection(int value1, int value2)
        : this(value1) {
        Add(value2);
    }

    public SerializableIntegerCollection(int value1, int value2, int value3)
        : this(value1, value2) {
        Add(value3);
    }

    public SerializableIntegerCollection(int value1, int value2, int value3, int value4)
        : this(value1, value2, value3) {
        Add(value4);
    }

    public SerializableIntegerCollection(int value1, int value2, int value3, int value4, int value5)
        : this(value1, value2, value3, value4) {
        Add(value5);
    }

    public SerializableIntegerCollection(int[] values)
        : base(new List<int>()) {
        if (values == null) {
            return;
        }

        foreach (var value in values) {
            Add(value);
        }
    }

    public SerializableIntegerCollection(string value)
        : base(new List<int>()) => Parse(value);

    public SerializableIntegerCollection(string value, string delimiter)
        : base(new List<int>()) => Parse(value, delimiter);

    #endregion

    public SerializableIntegerCollection Clone() => (SerializableIntegerCollection)BinarySerializationSupport.Clone(this);

    /// <summary>
    /// Goes straight to the backing list, so zero and duplicate filtering are skipped.
    /// </summary>
    public void AddRange(IEnumerable<int> collection) => InnerList.AddRange(collection);

    protected override void InsertItem(int index, int item) {
        if (item == 0 && !AllowZeroValues) {
            return;
        }

        if (!AllowDuplicateValues && Contains(item)) {
            return;
        }

        base.InsertItem(index, item);
    }

    #region Private Declarations

    /// <summary>
    /// Defaults to false, so repeated values are dropped unless this is turned on.
    /// </summary>
    private bool _AllowDuplicateValues;

    private bool _AllowZeroValues = true;

    #endregion

    [XmlIgnore]
    [Browsable(false)]
    public int MaxValue {
        get {
            // isNull marks whether the first item has been seen. Seeding with that item makes
            // all-negative lists work, so -5 and -2 give -2; an empty list gives 0.
            var isNull = false;
            var value = 0;

            foreach (var item in InnerList) {
                if (!isNull) {
                    value = item;

                    isNull = true;
                }

                if (item > value) {
                    value = item;
                }
            }

            return value;
        }
    }

    [Browsable(false)]
    public bool AllowDuplicateValues {
        get => _AllowDuplicateValues;

        set => _AllowDuplicateValues = value;
    }

    [Browsable(false)]
    public bool AllowZeroValues {
        get => _AllowZeroValues;

        set => _AllowZeroValues = value;
    }

    protected List<int> InnerList => (List<int>)Items;

    public override string ToString() => ToString(Environment.NewLine);

    /// <summary>
    /// The delimiter goes only between items, so one item gets no delimiter and an empty list gives
    /// an empty string.
    /// </summary>
    public string ToString(string delimiter) {
        var value = new StringBuilder();

        foreach (var item in InnerList) {
            if (value.Length > 0) {
                value.Append(delimiter);
            }

            value.Append(item.ToString());
        }

        return value.ToString();
    }

    public string ToCsv() => ToString(", ");

    public string ToXml() => XmlSerializationSupport.ToXml(this);

    public void Sort() => InnerList.Sort();

    public void Reverse() => InnerList.Reverse();

    public int[] ToArray() => InnerList.ToArray();

    public void FromCsv(string source) => Parse(source, ",");

    public void Parse(string source) => Parse(source, Environment.NewLine);

    public void Parse(string source, string delimiter) {
        if (string.IsNullOrEmpty(source)) {
            return;
        }

        //? Standardize the line breaks and then split them into so all we get are ints
        source = source.Replace(delimiter, Environment.NewLine);
        source = StringSupport.StandardizeLineBreaks(source);

        // int.TryParse rejects some tokens, and those are skipped; it allows surrounding
        // whitespace, so FromCsv("1, 2, x,3") adds 1, 2 and 3, and ToCsv output parses back.
        // Values are appended to the existing items rather than replacing them.
        var values = source.Split([Environment.NewLine], StringSplitOptions.RemoveEmptyEntries);

        foreach (var value in values) {
            var intValue = 0;

            if (int.TryParse(value, out intValue)) {
                Add(intValue);
            }
        }
    }

    /// <summary>
    /// Hides the base Contains and checks the backing list directly.
    /// </summary>
    public bool Contains(int value) => InnerList.Contains(value);
}
