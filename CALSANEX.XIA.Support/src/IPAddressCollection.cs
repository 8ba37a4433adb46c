/*
 * A serializable list of IPAddress values that sorts with IPAddressCollectionSorter and renders
 * its addresses as strings. The sorter puts every non-IPv4 address before every IPv4 address,
 * treats non-IPv4 addresses as equal to each other, and orders IPv4 addresses by numeric value.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net;
using System.Net.Sockets;

namespace CALSANEX.XIA.Support
{
    [Serializable]
    [Editor(typeof(AdvancedCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public class IPAddressCollection : Collection<IPAddress>
    {
        public IPAddressCollection() :
            base(new List<IPAddress>())
        {

        }

        public void Sort()
        {
            ((List<IPAddress>)Items).Sort(new IPAddressCollectionSorter());
        }

        public override String ToString()
        {
            return Convert.ToString(ToStringCollection());
        }

        public SerializableStringCollection ToStringCollection()
        {
            SerializableStringCollection collection = new SerializableStringCollection();
            foreach (IPAddress address in Items)
            {
                collection.Add(Convert.ToString(address));
            }

            return collection;
        }
    }

    public class IPAddressCollectionSorter : IComparer<IPAddress>
    {
        public Int32 Compare(IPAddress x, IPAddress y)
        {
            if (x.AddressFamily != AddressFamily.InterNetwork && y.AddressFamily == AddressFamily.InterNetwork)
            {
                return -1;
            }

            if (x.AddressFamily == AddressFamily.InterNetwork && y.AddressFamily != AddressFamily.InterNetwork)
            {
                return 1;
            }

            if (x.AddressFamily != AddressFamily.InterNetwork && y.AddressFamily != AddressFamily.InterNetwork)
            {
                return 0;
            }

            return NetworkSupport.CompareIPv4(x, y);
        }
    }
}
