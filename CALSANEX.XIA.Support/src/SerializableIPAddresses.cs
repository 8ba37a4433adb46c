/*
 * Collects SerializableIPAddress objects for XML and designer use. SerializableIPAddresses is a
 * root element holding an Items collection, and SerializableIPAddressCollection does the work.
 * Entries come in through the Add overloads or Parse, all of which pass through InsertItem, where
 * duplicates can be dropped. They go out as delimited text, string collections or XML.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Xml.Serialization;
using SerializableIPAddressesResources = CALSANEX.XIA.Support.Resources.SerializableIPAddresses;

namespace CALSANEX.XIA.Support;

[Serializable()]
[XmlRoot("IPAddresses")]
[DataComparable(IsSectionHeader = true)]
public class SerializableIPAddresses : GlobalSerializableClassicBase {
    #region Constructors

    public SerializableIPAddresses() => ResourceManager = SerializableIPAddressesResources.ResourceManager;

    public SerializableIPAddresses(List<SerializableIPAddress> list) => Items = new SerializableIPAddressCollection(list);

    /// <summary>
    /// Items already holds the empty collection from the field initializer, so parsed entries are
    /// appended to it.
    /// </summary>
    public SerializableIPAddresses(SerializableStringCollection values) => Items.Parse(values);

    #endregion

    public override string ToString() => string.Format(SerializableIPAddressesResources.SerializableIPAddressesSummary, Items.Count);

    public static SerializableIPAddresses FromXml(string xml) => (SerializableIPAddresses)XmlSerializationSupport.FromXml(xml, typeof(SerializableIPAddresses));

    #region Private Declarations

    private SerializableIPAddressCollection _Items = [];

    #endregion

    [XmlElement("IPAddress")]
    public SerializableIPAddressCollection Items {
        get => _Items;

        set => _Items = value;
    }
}

[Serializable()]
[XmlRoot("IPAddresses")]
[DataComparable(CollectionIndex = "DisplayValue")]
[Editor(typeof(AdvancedCollectionEditor), typeof(UITypeEditor))]
public class SerializableIPAddressCollection : System.Collections.ObjectModel.Collection<SerializableIPAddress> {
    #region Property Declarations

    private bool _AllowDuplicateValues = true;

    #endregion

    #region Constructors

    public SerializableIPAddressCollection()
        : base(new List<SerializableIPAddress>()) {
    }

    /// <summary>
    /// Collection&lt;T&gt; wraps the given list rather than copying it, so later changes through
    /// either one are seen by both.
    /// </summary>
    public SerializableIPAddressCollection(List<SerializableIPAddress> list)
        : base(list) {
    }

    public SerializableIPAddressCollection(SerializableStringCollection values)
        : base(new List<SerializableIPAddress>()) => Parse(values);

    #endregion

    public void Parse(SerializableStringCollection values) {
        foreach (var source in values) {
            if (string.IsNullOrEmpty(source)) {
                continue;
            }

            var splitOn = new[] { @"\", "/", " " };
            var parts = source.Split(splitOn, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0) {
                continue;
            }

            var ip = parts[0];
            var subnetMask = parts.Length > 1 ? parts[1] : string.Empty;

            // Entries whose address or mask fails these checks are skipped without error, instead
            // of reaching the setters' ArgumentException.
            if (!System.Net.IPAddress.TryParse(ip, out _) || !SerializableIPAddress.CanParseSubnetMask(subnetMask)) {
                continue;
            }

            var address = parts.Length == 1 ? new SerializableIPAddress(ip) : new SerializableIPAddress(ip, subnetMask);

            Add(address);
        }
    }

    public static SerializableIPAddressCollection FromXml(string xml) => (SerializableIPAddressCollection)XmlSerializationSupport.FromXml(xml, typeof(SerializableIPAddressCollection));

    public SerializableIPAddressCollection FindByAddressType(SerializableIPAddressType addressType) {
        var collection = new SerializableIPAddressCollection();

        // Matching items are shared, not copied, into a new collection that keeps the default of
        // allowing duplicates.
        foreach (var item in Items) {
            if (item.AddressType == addressType) {
                collection.Add(item);
            }
        }

        return collection;
    }

    public SerializableIPAddressCollection Clone() => (SerializableIPAddressCollection)BinarySerializationSupport.Clone(this);

    public SerializableIPAddress Add(string address) {
        var item = new SerializableIPAddress(address);

        Add(item);

        return item;
    }

    public SerializableIPAddress Add(string address, string subnetMask) {
        var item = new SerializableIPAddress(address, subnetMask);

        Add(item);

        return item;
    }

    /// <summary>
    /// Every add, including the string overloads and Parse, ends here. With AllowDuplicateValues
    /// off, an item equal under Contains is dropped without error. The string Add overloads still
    /// return the new item even when it was not stored.
    /// </summary>
    protected override void InsertItem(int index, SerializableIPAddress item) {
        if (!AllowDuplicateValues && Contains(item)) {
            return;
        }

        base.InsertItem(index, item);
    }

    public bool AllowDuplicateValues {
        get => _AllowDuplicateValues;

        set => _AllowDuplicateValues = value;
    }

    /// <summary>
    /// The cast holds because every constructor passes the base class a List.
    /// </summary>
    private List<SerializableIPAddress> InnerList => (List<SerializableIPAddress>)Items;

    public override string ToString() => ToString(Environment.NewLine);

    public string ToString(string delimiter) {
        var collection = new SerializableStringCollection { AllowDuplicateValues = AllowDuplicateValues };

        foreach (var item in InnerList) {
            collection.Add(item.ToString());
        }

        return collection.ToString(delimiter);
    }

    /// <summary>
    /// Lists addresses only, leaving out masks.
    /// </summary>
    public string ToSimpleString() => ToSimpleStringCollection().ToString();

    public SerializableStringCollection ToSimpleStringCollection() {
        var collection = new SerializableStringCollection();

        collection.AllowDuplicateValues = AllowDuplicateValues;

        foreach (var item in this) {
            collection.Add(item.Address);
        }

        return collection;
    }

    /// <summary>
    /// Keeps only IPv4 and IPv6 entries, so unset or invalid ones, whose ToString is a status
    /// message, are left out.
    /// </summary>
    public SerializableStringCollection ToStringCollection() {
        var collection = new SerializableStringCollection();

        foreach (var item in Items) {
            var value = item.ToString();

            if (item.IsValid) {
                collection.Add(value);
            }
        }

        return collection;
    }

    public string ToCsv() => ToString(",");

    public string ToXml() => XmlSerializationSupport.ToXml(this);

    /// <summary>
    /// Orders through SerializableIPAddress.CompareTo: IPv4 before IPv6, then by numeric value.
    /// </summary>
    public void Sort() => InnerList.Sort();

    public SerializableIPAddress[] ToArray() => InnerList.ToArray();

    /// <summary>
    /// Compares by Address and SubnetMask text using StringSupport.Equals, not by reference. This
    /// method hides the base Contains, so InsertItem uses it.
    /// </summary>
    public bool Contains(SerializableIPAddress value) {
        foreach (var item in Items) {
            if (StringSupport.Equals(item.Address, value.Address) && StringSupport.Equals(item.SubnetMask, value.SubnetMask)) {
                return true;
            }
        }

        return false;
    }
}
