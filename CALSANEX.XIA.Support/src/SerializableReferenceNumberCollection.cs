/*
 * A sortable list of SerializableReferenceNumber values that converts to and from
 * SerializableStringCollection, one string per item, in order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Xml.Serialization;
using CALSANEX.XIA.Support.Resources;

namespace CALSANEX.XIA.Support;

[Serializable()]
[XmlRoot("ReferenceNumber")]
[Editor(typeof(AdvancedCollectionEditor), typeof(UITypeEditor))]
public class SerializableReferenceNumberCollection : System.Collections.ObjectModel.Collection<SerializableReferenceNumber> {
    public SerializableReferenceNumberCollection() : base(new List<SerializableReferenceNumber>()) { }

    /// <summary>
    /// Relies on the element type's default comparer through List.Sort.
    /// </summary>
    public void Sort() => ((List<SerializableReferenceNumber>)Items).Sort();

    public bool Exists(SerializableReferenceNumber value) {
        foreach (var item in Items) {
            // Uses SerializableReferenceNumber's == operator, with whatever equality that operator
            // defines.
            if (value == item) {
                return true;
            }
        }

        return false;
    }

    public static SerializableReferenceNumberCollection FromSerializableStringCollection(SerializableStringCollection values) => FromSerializableStringCollection(values, false);

    public static SerializableReferenceNumberCollection FromSerializableStringCollection(SerializableStringCollection values, bool removeInvalid) {
        var collection = new SerializableReferenceNumberCollection();

        foreach (var value in values) {
            // CanParse filters out invalid strings only when removeInvalid is true. Otherwise, as
            // in the one-argument overload, every string goes to FromString.
            if (removeInvalid && !SerializableReferenceNumber.CanParse(value)) {
                continue;
            }

            collection.Add(SerializableReferenceNumber.FromString(value));
        }

        return collection;
    }

    public SerializableStringCollection ToSerializableStringCollection() {
        var values = new SerializableStringCollection();

        // Each item's ToString becomes one entry, and repeats are not filtered here.
        foreach (var item in Items) {
            values.Add(item.ToString());
        }

        return values;
    }
}
