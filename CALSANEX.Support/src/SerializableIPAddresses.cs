using System;
using System.Linq;
using System.Net;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Drawing.Design;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net.Sockets;
using CALSANEX.Support.Resources;

namespace CALSANEX.Support
{
    /// <summary>
    /// Contains a serializable collection of <see cref="SerializableIPAddress"/>
    /// </summary>
    [Serializable]
    [XmlRoot("IPAddresses")]
    [DataComparable(IsSectionHeader = true)]
    [GlobalizedClass("CALSANEX.Support.Resources.SerializableIPAddresses")]
    public class SerializableIPAddresses : GlobalSerializableBase
    {
        /// <summary>
        /// Blank constructor for serialization
        /// </summary>
        public SerializableIPAddresses()
        {

        }


        /// <summary>
        /// Constructor which accepts a list of SerializableIPAddress
        /// </summary>
        public SerializableIPAddresses(List<SerializableIPAddress> list)
        {
            // Wraps the list rather than copying it, so later changes to the caller's list show
            // through.
            Items = new SerializableIPAddressCollection(list);
        }


        /// <summary>
        /// Constructor that accepts a serializable string collection.
        /// </summary>
        public SerializableIPAddresses(SerializableStringCollection values)
        {
            // Parses into the default empty collection, so entries that fail validation are
            // skipped silently.
            Items.Parse(values);
        }


        /// <summary>
        /// Provides a summary string for the instance
        /// </summary>
        public override string ToString()
        {
            return string.Format(Resources.SerializableIPAddresses.SerializableIPAddressesSummary, Items.Count);
        }


        /// <summary>
        /// Converts xml into a <see cref="SerializableIPAddresses"/>
        /// </summary>
        public static SerializableIPAddresses FromXml(string xml)
        {
            return (SerializableIPAddresses)Support.XmlSerializationSupport.FromXml(xml, typeof(SerializableIPAddresses));
        }

        /// <summary>Provides public access to the backing collection </summary>
        [XmlElement("IPAddress")]
        public SerializableIPAddressCollection Items
        {
            get
            {
                return _Items;
            }
            set
            {
                _Items = value;
            }
        }
        SerializableIPAddressCollection _Items = new SerializableIPAddressCollection();
    }


    /// <summary>
    /// Provides a serializable collection of <see cref="SerializableIPAddress"/>
    /// </summary>
    [Serializable]
    [XmlRoot("IPAddresses")]
    [DataComparable(CollectionIndex = "DisplayValue")]
    [Editor(typeof(AdvancedCollectionEditor), typeof(UITypeEditor))]
    public class SerializableIPAddressCollection : Collection<SerializableIPAddress>
    {
        public SerializableIPAddressCollection()
            : base(new List<SerializableIPAddress>())
        {
        }


        public SerializableIPAddressCollection(List<SerializableIPAddress> list)
            : base(list)
        {
        }

        public SerializableIPAddressCollection(SerializableStringCollection values)
            : base(new List<SerializableIPAddress>())
        {
            Parse(values);
        }


        /// <summary>
        /// Provides a convenient method for parsing a string collection into the native <see cref="SerializableIPAddressCollection"/>.
        /// The input string collection needs to be in the format 'IP/prefix'.
        /// </summary>
        public void Parse(SerializableStringCollection values)
        {
            foreach (string value in values)
            {
                if (!string.IsNullOrEmpty(value))
                {
                    // Accepts "addr/mask", "addr\mask" or "addr mask"; extra tokens after the
                    // second are ignored.
                    string[] delimiters = { "\\", "/", " " };
                    string[] tokens = value.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
                    if (tokens.Length == 0)
                    {
                        continue;
                    }
                    string address = tokens[0];
                    string subnetMask = tokens.Length > 1 ? tokens[1] : string.Empty;

                    SerializableIPAddress item;
                    IPAddress discard;
                    // Entries are checked before construction so a bad entry is skipped rather
                    // than throwing from a property setter.
                    if(IPAddress.TryParse(address, out discard) && SerializableIPAddress.CanParseSubnetMask(subnetMask))
                    {
                        // With a single token the one-argument constructor is used, which splits
                        // again on "/".
                        item = tokens.Length == 1 ? new SerializableIPAddress(address) : new SerializableIPAddress(address, subnetMask);
                        Add(item);
                    }
                }
            }
        }


        /// <summary>
        /// Converts xml into a <see cref="SerializableIPAddressCollection"/>
        /// </summary>
        public static SerializableIPAddressCollection FromXml(string xml)
        {
            return (SerializableIPAddressCollection)Support.XmlSerializationSupport.FromXml(xml, typeof(SerializableIPAddressCollection));
        }


        /// <summary>
        /// Gets a list of addresses filtered by <see cref="SerializableIPAddressType"/>
        /// </summary>
        public SerializableIPAddressCollection FindByAddressType(SerializableIPAddressType addressType)
        {
            SerializableIPAddressCollection addresses = new SerializableIPAddressCollection();
            // Items is the inner list from Collection&lt;T&gt;, so no copy is made while
            // iterating.
            foreach (SerializableIPAddress address in this.Items)
            {
                if (address.AddressType == addressType)
                {
                    addresses.Add(address);
                }
            }
            return addresses;
        }


        /// <summary>
        /// Clones the instance using <see cref="BinarySerializationSupport.Clone"/>
        /// </summary>
        public SerializableIPAddressCollection Clone()
        {
            return (SerializableIPAddressCollection)BinarySerializationSupport.Clone(this);
        }


        /// <summary>
        /// Adds an address to the collection
        /// </summary>
        /// <exception cref="ArgumentException"><em>address</em> is not valid</exception>
        public SerializableIPAddress Add(string address)
        {
            SerializableIPAddress item = new SerializableIPAddress(address);
            this.Add(item);
            return item;
        }

        /// <summary>
        /// Adds an address to the collection
        /// </summary>
        /// <exception cref="ArgumentException">cannot parse <em>address</em> or <em>subnetMask</em></exception>
        public SerializableIPAddress Add(string address, string subnetMask)
        {
            SerializableIPAddress item = new SerializableIPAddress(address, subnetMask);
            this.Add(item);
            return item;
        }

        /// <summary>
        /// Insures no 'IP Address/Subnet Mask' combinations are duplicated
        /// when <see cref="AllowDuplicateValues"/> is false, otherwise defaults
        /// to base behavior.
        /// </summary>
        protected override void InsertItem(int index, SerializableIPAddress item)
        {
            // When duplicates are disallowed, a repeat is dropped without error and no exception
            // reaches the caller of Add.
            if (!AllowDuplicateValues)
            {
                // Equality is by Address and SubnetMask strings via Contains below, not by
                // reference.
                if (this.Contains(item))
                {
                    return;
                }
            }
            base.InsertItem(index, item);
        }


        /// <summary>
        /// Gets or sets a value indicating whether duplicate values are allowed in the collection
        /// </summary>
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
        private bool _AllowDuplicateValues = true;


        /// <summary>
        /// Gets a reference to the inner collection
        /// </summary>
        private List<SerializableIPAddress> InnerList
        {
            get
            {
                // The inner list is always a List because every constructor passes one to the
                // base.
                return Items as List<SerializableIPAddress>;
            }
        }


        /// <summary>
        /// Converts the collection into a string using <see cref="Environment.NewLine"/> as the delimiter
        /// </summary>
        public override string ToString()
        {
            return ToString(Environment.NewLine);
        }


        /// <summary>
        /// Converts the collection into a string using an delimiter
        /// </summary>
        public string ToString(string delimiter)
        {
            SerializableStringCollection result = new SerializableStringCollection();
            // The string collection gets the same duplicate rule, so it may drop repeats that this
            // collection keeps.
            result.AllowDuplicateValues = this.AllowDuplicateValues;
            foreach(SerializableIPAddress item in this.InnerList)
            {
                result.Add(item.ToString());
            }
            return result.ToString(delimiter);
        }

        /// <summary>
        /// Converts the collection into a string of single 'IP Address' values with no subnets.
        /// </summary>
        public string ToSimpleString()
        {
            return ToSimpleStringCollection().ToString();
        }

        /// <summary>
        /// Converts the collection into a string collection that contain a single 'IP Address' and no subnets.
        /// </summary>
        public SerializableStringCollection ToSimpleStringCollection()
        {
            SerializableStringCollection values = new SerializableStringCollection();
            values.AllowDuplicateValues = this.AllowDuplicateValues;
            foreach (SerializableIPAddress i in this)
            {
                values.Add(i.Address);
            }
            return values;
        }


        /// <summary>
        /// Converts the valid addresses of the collection to a string collection
        /// </summary>
        public SerializableStringCollection ToStringCollection()
        {
            SerializableStringCollection result = new SerializableStringCollection();
            foreach (SerializableIPAddress item in this.Items)
            {
                string s = item.ToString();
                // Items with an empty, unparseable or unknown-family address are left out.
                if (item.IsValid)
                {
                    result.Add(s);
                }
            }
            return result;
        }

        /// <summary>
        /// Converts the collection into csv format eg: comma delimited values (also known as CSV format)
        /// </summary>
        public string ToCsv()
        {
            return ToString(",");
        }


        /// <summary>
        /// Converts the collection into xml
        /// </summary>
        public string ToXml()
        {
            return Support.XmlSerializationSupport.ToXml(this);
        }


        /// <summary>
        /// Sorts the collection in according to <see cref="SerializableIPAddress.CompareTo"/>
        /// </summary>
        public void Sort()
        {
            // Sorting the inner list directly bypasses InsertItem, so duplicate checks do not
            // apply; order follows CompareTo.
            this.InnerList.Sort();
        }


        /// <summary>
        /// Converts the collection into an array
        /// </summary>
        public SerializableIPAddress[] ToArray()
        {
            return this.InnerList.ToArray();
        }


        /// <summary>
        /// Gets a value indicating whether the collection contains a value
        /// </summary>
        public Boolean Contains(SerializableIPAddress value)
        {
            foreach (SerializableIPAddress i in this.Items)
            {
                // value must not be null; its properties are read directly.
                if (StringSupport.Equals(i.Address, value.Address) && StringSupport.Equals(i.SubnetMask, value.SubnetMask))
                {
                    return true;
                }
            }
            return false;
        }
    }


    /// <summary>
    /// Contains a serializable IP address (as a string) and the associated subnet mask (as a string)
    /// </summary>
    [Serializable]
    [XmlRoot("IPAddress")]
    [GlobalizedClass("CALSANEX.Support.Resources.SerializableIPAddresses")]
    public class SerializableIPAddress : GlobalSerializableBase, IComparable<SerializableIPAddress>
    {
        private string _Address = string.Empty;
        private string _SubnetMask = string.Empty;


        /// <summary>
        /// Blank constructor for serialization
        /// </summary>
        public SerializableIPAddress()
        {

        }

        /// <summary>Parameterized constructor</summary>
        public SerializableIPAddress(string address)
            : this()
        {
            // Only the first two parts are used, so "a/b/c" keeps "a" and "b".
            if(address.Contains("/"))
            {
                string[] tokens = address.Split(new string[] { "/" }, StringSplitOptions.None);
                Address = tokens[0];
                SubnetMask = tokens[1];
            }
            else
            { 
                Address = address;
            }
        }


        /// <summary>Parameterized constructor</summary>
        public SerializableIPAddress(string address, string subnetMask)
            : this()
        {
            this.Address = address;
            // An empty mask is skipped so the stored mask stays the initial empty string.
            if (!string.IsNullOrEmpty(subnetMask)) this.SubnetMask = subnetMask;
        }


        /// <summary>
        /// Provides a summary string of the instance
        /// </summary>
        public override string ToString()
        {
            return this.DisplayValue;
        }


        /// <summary>
        /// Tests whether the value is empty, or can be parsed by <see cref="IPAddress.TryParse"/> or as an integer from 0 to 32
        /// </summary>
        /// <param name="subnetMaskString"></param>
        public static bool CanParseSubnetMask(string subnetMaskString)
        {
            // An empty mask counts as parseable because the address may stand alone.
            if (string.IsNullOrEmpty(subnetMaskString))
            {
                return true;
            }
            else
            {
                int cidrMask;
                IPAddress discard;
                if (IPAddress.TryParse(subnetMaskString, out discard))
                {
                    return true;
                }
                else if (!int.TryParse(subnetMaskString, out cidrMask))
                {
                    return false;
                }
                return (cidrMask >= 0 && cidrMask <= 32);
            }
        }


        /// <summary>Reference to an IP Address (string representation)</summary>
        [XmlAttribute]
        public string Address
        {
            get
            {
                return _Address;
            }
            set
            {
                try
                {
                    if (string.IsNullOrEmpty(value))
                    {
                        _Address = value;
                        return;
                    }
                    IPAddress x = IPAddress.Parse(value);
                    _Address = System.Convert.ToString(x);
                }
                catch (Exception ex)
                {
                    throw new ArgumentException(string.Format(Resources.SerializableIPAddresses.SetAddressException, value, ex.Message), ex);
                }
            }
        }

        /// <summary>Reference to an IP Address subnet mask (string representation)</summary>
        [XmlAttribute]
        public string SubnetMask
        {
            get
            {
                return _SubnetMask;
            }
            set
            {
                try
                {
                    if (string.IsNullOrEmpty(value))
                    {
                        _SubnetMask = value;
                        return;
                    }
                    // An integer mask is read as a CIDR prefix only for IPv4; Address must
                    // therefore be set before SubnetMask.
                    if (((this.AddressType == SerializableIPAddressType.IPv4))
                        && CALSANEX.Support.StringSupport.IsInt32(value))
                    {
                        // For example, 24 is stored as 255.255.255.0.
                        _SubnetMask = System.Convert.ToString(CALSANEX.Support.NetworkSupport.ConvertFromCidrMask(int.Parse(value)));
                        return;
                    }

                    IPAddress x = IPAddress.Parse(value);
                    _SubnetMask = System.Convert.ToString(x);
                }
                catch (Exception ex)
                {
                    throw new ArgumentException(string.Format(Resources.SerializableIPAddresses.SetSubnetMaskException, value, ex.Message), ex);
                }
            }
        }


        /// <summary>
        /// Converts the current value to an <see cref="IPAddress"/>
        /// </summary>
        public IPAddress ToIPAddress()
        {
            if (this.Address == null)
            {
                return null;
            }
            IPAddress result;
            if (IPAddress.TryParse(this.Address, out result))
            {
                return result;
            }
            return null;
        }


        /// <summary>
        /// Gets a value indicating whether the value is considered valid or not.
        /// </summary>
        [XmlIgnore]
        [ReadOnly(true)]
        [Browsable(false)]
        public bool IsValid
        {
            get
            {
                // Unspecified, Invalid and Unknown all count as not valid.
                return (this.AddressType == SerializableIPAddressType.IPv4
                    || this.AddressType == SerializableIPAddressType.IPv6);
            }
        }


        /// <summary>
        /// Gets the <see cref="SerializableIPAddressType"/> for the given address
        /// </summary>
        public static SerializableIPAddressType GetAddressType(string address)
        {
            if (string.IsNullOrEmpty(address))
            {
                return SerializableIPAddressType.Unspecified;
            }
            else
            {
                IPAddress result;
                if (!IPAddress.TryParse(address, out result) || result == null)
                {
                    return SerializableIPAddressType.Invalid;
                }
                else
                {
                    if (result.AddressFamily == AddressFamily.InterNetwork)
                    {
                        return SerializableIPAddressType.IPv4;
                    }
                    else if (result.AddressFamily == AddressFamily.InterNetworkV6)
                    {
                        return SerializableIPAddressType.IPv6;
                    }
                    else
                    {
                        return SerializableIPAddressType.Unknown;
                    }
                }
            }
        }


        /// <summary>
        /// Gets the <see cref="SerializableIPAddressType"/> for the current address
        /// </summary>
        [XmlAttribute]
        [ReadOnly(true)]
        public SerializableIPAddressType AddressType
        {
            get
            {
                // Computed from Address each time; the setter exists only so XML serialization can
                // write the attribute.
                return GetAddressType(this.Address);
            }
            set
            {
                // do nothing
            }
        }


        /// <summary>
        /// Gets a value indicating the current value
        /// </summary>
        [XmlAttribute]
        [ReadOnly(true)]
        public string DisplayValue
        {
            get
            {
                if (this.AddressType == SerializableIPAddressType.Unspecified) return Resources.SerializableIPAddresses.NotConfigured;
                if (this.AddressType == SerializableIPAddressType.Invalid) return Resources.SerializableIPAddresses.InvalidAddress;
                if (this.AddressType == SerializableIPAddressType.Unknown) return Resources.SerializableIPAddresses.UnknownAddressType;

                if (this.SubnetMask == null || this.SubnetMask.Length == 0)
                {
                    return this.Address;
                }
                else if (this.AddressType == SerializableIPAddressType.IPv4)
                {
                    int cdrMask = CALSANEX.Support.NetworkSupport.ConvertToCidrMask(IPAddress.Parse(this.SubnetMask));
                    return string.Format("{0}/{1}", this.Address, cdrMask);
                }
                return string.Format("{0}/{1}", this.Address, this.SubnetMask);
            }
            set
            {
                // do nothing
            }
        }


        /// <summary>Compares two IP addresses</summary>
        public int CompareTo(SerializableIPAddress other)
        {
            IPAddress myIP = this.ToIPAddress();
            IPAddress theirIP = other.ToIPAddress();
            // Unparseable addresses compare equal to everything, so they do not give a consistent
            // order with parseable ones.
            if (myIP == null || theirIP == null)
            {
                return 0;
            }
            // different network list IP4 address and IPv6 addresses after IP4 addrs.
            if (myIP.AddressFamily != theirIP.AddressFamily)
            {
                return (myIP.AddressFamily).CompareTo(theirIP.AddressFamily);
            }

            // get bytes
            byte[] myIpBytes = myIP.GetAddressBytes();
            byte[] otherIpBytes = theirIP.GetAddressBytes();

            // GetAddressBytes is in network (big-endian) order; reversing suits little-endian
            // BitConverter so numeric order matches address order.
            Array.Reverse(myIpBytes);
            Array.Reverse(otherIpBytes);

            if (myIP.AddressFamily == AddressFamily.InterNetwork)
            {
                UInt32 number1 = BitConverter.ToUInt32(myIpBytes, 0);
                UInt32 number2 = BitConverter.ToUInt32(otherIpBytes, 0);
                return number1.CompareTo(number2);
            }
            else
            {
                // After reversal, bytes 8 to 15 hold the first eight address bytes, so they form
                // the high half compared first.
                UInt64 high1 = BitConverter.ToUInt64(myIpBytes, 8);
                UInt64 high2 = BitConverter.ToUInt64(otherIpBytes, 8);
                if (high1 != high2)
                {
                    return high1.CompareTo(high2);
                }
                UInt64 number1 = BitConverter.ToUInt64(myIpBytes, 0);
                UInt64 number2 = BitConverter.ToUInt64(otherIpBytes, 0);
                return number1.CompareTo(number2);
            }
        }
    }
}
