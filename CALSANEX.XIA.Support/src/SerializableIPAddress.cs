/*
 * Holds one IP address and an optional subnet mask as normalised text that XML serialization
 * writes as attributes. The setters parse and rewrite their input. Address must be set before
 * SubnetMask for a prefix length to become an IPv4 mask. AddressType, IsValid and DisplayValue are
 * recomputed from Address on every read. CompareTo orders addresses numerically so that lists of
 * them can be sorted.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Net.Sockets;
using System.Xml.Serialization;
using SerializableIPAddressesResources = CALSANEX.XIA.Support.Resources.SerializableIPAddresses;

namespace CALSANEX.XIA.Support;

[Serializable]
[XmlRoot("IPAddress")]
public class SerializableIPAddress : GlobalSerializableClassicBase, IComparable<SerializableIPAddress> {
    #region Private Declarations

    private string _Address = string.Empty;

    private string _SubnetMask = string.Empty;

    #endregion

    #region Constructors

    public SerializableIPAddress() => ResourceManager = SerializableIPAddressesResources.ResourceManager;

    public SerializableIPAddress(string address)
        : this() {
        if (address.Contains("/")) {
            var parts = address.Split(["/"], StringSplitOptions.None);

            Address = parts[0];
            SubnetMask = parts[1];
        } else {
            Address = address;
        }
    }

    public SerializableIPAddress(string address, string subnetMask)
        : this() {
        Address = address;

        if (!string.IsNullOrEmpty(subnetMask)) {
            SubnetMask = subnetMask;
        }
    }

    #endregion

    public override string ToString() => DisplayValue;

    /// <summary>
    /// Empty counts as parseable because it means no mask; otherwise the text must parse as an
    /// address or as a whole number from 0 to 32.
    /// </summary>
    public static bool CanParseSubnetMask(string subnetMaskString) {
        if (string.IsNullOrEmpty(subnetMaskString)) {
            return true;
        }

        if (IPAddress.TryParse(subnetMaskString, out _)) {
            return true;
        }

        if (!int.TryParse(subnetMaskString, out var subnetMask)) {
            return false;
        }

        return subnetMask is >= 0 and <= 32;
    }

    [XmlAttribute]
    public string Address {
        get => _Address;

        set {
            try {
                if (string.IsNullOrEmpty(value)) {
                    _Address = value;

                    return;
                }

                // Storing the parsed address's string form normalises the input, such as
                // shortening IPv6 zero runs. Any parse failure becomes an ArgumentException that
                // names the value.
                var ipAddress = IPAddress.Parse(value);

                _Address = Convert.ToString(ipAddress);
            } catch (Exception ex) {
                throw new ArgumentException(string.Format(SerializableIPAddressesResources.SetAddressException, value, ex.Message), ex);
            }
        }
    }

    [XmlAttribute]
    public string SubnetMask {
        get => _SubnetMask;

        set {
            try {
                if (string.IsNullOrEmpty(value)) {
                    _SubnetMask = value;

                    return;
                }

                // A whole number counts as a prefix length only when Address is already IPv4, and
                // NetworkSupport.ConvertFromCidrMask turns it into mask text. In every other case
                // the value must parse as an address.
                if (AddressType == SerializableIPAddressType.IPv4 && StringSupport.IsInt32(value)) {
                    _SubnetMask = Convert.ToString(NetworkSupport.ConvertFromCidrMask(int.Parse(value)));

                    return;
                }

                var ipAddress = IPAddress.Parse(value);

                _SubnetMask = Convert.ToString(ipAddress);
            } catch (Exception ex) {
                throw new ArgumentException(string.Format(SerializableIPAddressesResources.SetSubnetMaskException, value, ex.Message), ex);
            }
        }
    }

    public IPAddress ToIPAddress() {
        if (string.IsNullOrEmpty(Address)) {
            return null;
        }

        if (!IPAddress.TryParse(Address, out var parsedIp)) {
            return null;
        }

        return parsedIp;
    }

    [XmlIgnore]
    [ReadOnly(true)]
    [Browsable(false)]
    public bool IsValid => AddressType == SerializableIPAddressType.IPv4 || AddressType == SerializableIPAddressType.IPv6;

    public static SerializableIPAddressType GetAddressType(string address) {
        if (string.IsNullOrEmpty(address)) {
            return SerializableIPAddressType.Unspecified;
        }

        if (!IPAddress.TryParse(address, out var parsedIp) || parsedIp == null) {
            return SerializableIPAddressType.Invalid;
        }

        if (parsedIp.AddressFamily == AddressFamily.InterNetwork) {
            return SerializableIPAddressType.IPv4;
        }

        if (parsedIp.AddressFamily == AddressFamily.InterNetworkV6) {
            return SerializableIPAddressType.IPv6;
        }

        return SerializableIPAddressType.Unknown;
    }

    /// <summary>
    /// The empty setter exists because XmlSerializer writes only public read-write properties. A
    /// value read back from XML is discarded, and the type is derived from Address again.
    /// </summary>
    [XmlAttribute]
    [ReadOnly(true)]
    public SerializableIPAddressType AddressType {
        get => GetAddressType(Address);

        set {
        }
    }

    [XmlAttribute]
    [ReadOnly(true)]
    public string DisplayValue {
        get {
            if (AddressType == SerializableIPAddressType.Unspecified) {
                return SerializableIPAddressesResources.NotConfigured;
            }

            if (AddressType == SerializableIPAddressType.Invalid) {
                return SerializableIPAddressesResources.InvalidAddress;
            }

            if (AddressType == SerializableIPAddressType.Unknown) {
                return SerializableIPAddressesResources.UnknownAddressType;
            }

            if (string.IsNullOrEmpty(SubnetMask)) {
                return Address;
            }

            // An IPv4 mask is shown as the prefix from NetworkSupport.ConvertToCidrMask, and an
            // IPv6 mask as stored.
            if (AddressType == SerializableIPAddressType.IPv4) {
                var cidr = NetworkSupport.ConvertToCidrMask(IPAddress.Parse(SubnetMask));

                return string.Format("{0}/{1}", Address, cidr);
            }

            return string.Format("{0}/{1}", Address, SubnetMask);
        }

        set {
        }
    }

    public int CompareTo(SerializableIPAddress other) {
        var ip1 = ToIPAddress();
        var ip2 = other.ToIPAddress();

        // An empty or unparseable address on either side compares equal to anything; a null other
        // throws before this point.
        if (ip1 == null || ip2 == null) {
            return 0;
        }

        // Different families order by AddressFamily enum value, which puts InterNetwork (IPv4)
        // before InterNetworkV6.
        if (ip1.AddressFamily != ip2.AddressFamily) {
            return ip1.AddressFamily.CompareTo(ip2.AddressFamily);
        }

        var bytes1 = ip1.GetAddressBytes();
        var bytes2 = ip2.GetAddressBytes();

        Array.Reverse(bytes1);
        Array.Reverse(bytes2);

        if (ip1.AddressFamily == AddressFamily.InterNetwork) {
            var num1 = BitConverter.ToUInt32(bytes1, 0);
            var num2 = BitConverter.ToUInt32(bytes2, 0);

            return num1.CompareTo(num2);
        }

        // After the reversal, bytes 8 to 15 hold the first half of the IPv6 address, so the high
        // half is compared first and the low half only breaks ties.
        var high1 = BitConverter.ToUInt64(bytes1, 8);
        var high2 = BitConverter.ToUInt64(bytes2, 8);

        if (high1 != high2) {
            return high1.CompareTo(high2);
        }

        var big1 = BitConverter.ToUInt64(bytes1, 0);
        var big2 = BitConverter.ToUInt64(bytes2, 0);

        return big1.CompareTo(big2);
    }
}
