namespace CALSANEX.XIA.Support
{
    using System;
    using System.Collections;
    using System.Net;
    using System.Net.NetworkInformation;
    using System.Net.Sockets;
    using System.Text.RegularExpressions;

    /// <summary>
    /// A library of methods to assist with the use of network addresses generally as well as 
    /// more specialized forms of such addresses such as IP, TCP/IP and MAC addresses.
    /// </summary>
    public class NetworkSupport
    {
        #region Methods
        /// <summary>
        /// Returns the name of the server referenced in the value.
        /// </summary>
        /// <param name="value">The reference value to evaluate.</param>
        /// <returns>A String containing the name of the server.</returns>
        public static string GetUncServerName(string value)
        {
            // Ultimately we want a System.Uri instance so we can work with the UNC path instance.
            try
            {
                // Trim runs before the try can catch anything useful, so a null value throws here
                // and comes back wrapped as a NetworkSupportException.
                value = value.Trim();
                // A relative or malformed string makes the Uri constructor throw, and that error
                // is also wrapped below.
                var uri = new Uri(value);

                // Verify things work as expected.
                if (!uri.IsUnc)
                {
                    // This is thrown inside the try, so callers only ever see the
                    // NetworkSupportException that wraps it.
                    throw new ArgumentException(Resources.NetworkSupport.ValueNotUncException);
                }

                // If we made it this far, we're in business.
                return uri.Host;
            }
            catch (Exception ex)
            {
                // Every failure is reported as a NetworkSupportException whose message carries the
                // trimmed value and the inner message.
                throw new NetworkSupportException(string.Format(Resources.NetworkSupport.GetUncServerNameException, value, ex.Message));
            }
        }
        #region IsLocalMachine
        /// <summary>
        /// Evaluates the identified address, which may be an IP address, a host name or a UNC path and returns
        /// a flag indicating whether it points to the local machine.
        /// </summary>
        /// <param name="value">The network address to evaluate.</param>
        /// <returns>A Boolean indicating whether the value identifies the local machine.</returns>
        public static bool IsLocalMachine(string value)
        {
            // value will normally be an IP address but could be a host name or a UNC path.
            try
            {
                // A null value throws here and is caught below, so this method returns false on
                // null rather than throwing.
                value = value.Trim();

                // If we have a URI, deal with that.
                if (StringSupport.IsValidUri(value))
                {
                    // Only the host part is compared, so a UNC path or URL resolves through its
                    // server name.
                    value = new Uri(value).Host;
                }

                // No nulls or empty strings allowed.
                if (string.IsNullOrEmpty(value))
                {
                    // An empty value, or a URI with no host, counts as not local.
                    return false;
                }

                // Obtain a collection of IPAdsress instances that are associated with the identified machine.
                var otherAddresses = System.Net.Dns.GetHostAddresses(value);

                // Obtain a collection of IPAdsress instances that are associated with the local machine.
                var localMachineAddresses = System.Net.Dns.GetHostAddresses(System.Net.Dns.GetHostName());

                // Scan the collections until a match is found or there are no more to compare.
                foreach (var otherAddress in otherAddresses)
                {
                    // If this value represents the loopback address for this or any other machine return True.
                    if (IPAddress.IsLoopback(otherAddress))
                    {
                        // A loopback answer means the name resolved to this machine, whatever the
                        // other addresses were.
                        return true;
                    }

                    // This compares every resolved address with every local address, so the cost
                    // is the product of the two list lengths.
                    foreach (var localAddress in localMachineAddresses)
                    {
                        // If this value represents an IP Address on this machine return True.
                        if (otherAddress.Equals(localAddress))
                        {
                            // One shared address is enough to treat the value as the local
                            // machine.
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // DNS failures and unresolvable names are logged and not rethrown, so they fall
                // through to false.
                DiagnosticsSupport.Log(string.Format(Resources.NetworkSupport.IsLocalMachineException, value, ex.Message));
            }

            // This is reached both when no address matched and after any exception.
            return false;
        }
        #endregion IsLocalMachine
        /// <summary>
        /// Compares the two specified MAC addresses returning an indication of whether the instance precedes, follows or is in the same position
        /// as the specified value in the sort order.
        /// </summary>
        /// <remarks>
        /// MAC addresses are made up of sets of hexadecimal digits seperated by hyphens where the number of hexadecimal digits in each set
        /// are in multiples of two.
        /// </remarks>
        /// <param name="address">The reference value to compare.</param>
        /// <param name="other">The value to compare with the reference value.</param>
        /// <returns>
        /// A signed number indicating the relative values of this instance and the value parameter.
        /// Less than zero; this instance precedes value.
        /// Zero; this instance has the same position in the sort order as value.
        /// Greater than zero; this instance follows value.
        /// </returns>
        public static int CompareMacAddress(string address, string other)
        {
            // If neither are MAC addresses...they're equal.
            if (!NetworkSupport.IsMacAddress(address) && !NetworkSupport.IsMacAddress(other))
            {
                // Two invalid values compare equal, which keeps a sort over mixed input
                // consistent.
                return 0;
            }

            // If only one is a MAC address...that one is the lesser.
            if (!NetworkSupport.IsMacAddress(address))
            {
                // A valid MAC address sorts before an invalid one.
                return -1;
            }

            if (!NetworkSupport.IsMacAddress(other))
            {
                return 1;
            }

            // Both values have passed IsMacAddress here, so each is six hex pairs joined by one of
            // the allowed separators.
            var addressBytes = BinarySupport.FromHexString(address);
            var otherBytes = BinarySupport.FromHexString(other);

            // Walk each section of the MAC Address
            var length = Math.Min(addressBytes.Length, otherBytes.Length);

            // The bytes are compared in order, so the first differing octet decides the result,
            // just as a numeric comparison of the address would.
            for (var i = 0; i < length; i++)
            {
                // Byte.CompareTo can return any signed value, so callers should rely only on the
                // sign.
                var comparison = addressBytes[i].CompareTo(otherBytes[i]);

                if (comparison != 0)
                {
                    // The first difference decides the order; later bytes are not examined.
                    return comparison;
                }
            }

            // If we've gotten this far and the lengths are different, the longer MAC address is bigger...
            return addressBytes.Length.CompareTo(otherBytes.Length);
        }

        /// <summary>
        /// Converts a local path to a UNC path for the specified machine unless the specified machine is the local machine.
        /// </summary>
        /// <param name="machineName">Name of the machine.</param>
        /// <param name="localPath">The local path.</param>
        /// <returns>System.String.</returns>
        public static string ConvertToUncPath(string machineName, string localPath)
        {
            // Make sure we can create UNC paths.
            if (string.IsNullOrEmpty(machineName) || NetworkSupport.IsLocalMachine(machineName) || !localPath.Contains(":"))
            {
                // The path comes back unchanged when there is no target machine, when the target
                // is this machine, or when there is no drive colon to map to an admin share.
                return localPath;
            }

            // For example, machine "srv" and "C:\Data" give "\\srv\C$\Data"; every colon is
            // replaced, not only the drive's.
            return string.Format(@"\\{0}\{1}", machineName, localPath.Replace(":", "$"));
        }

        /// <summary>
        /// Calculates the IPv4 compliant broadcast address for the specified IPv4 compliant address and subnet mask.
        /// </summary>
        /// <param name="address">An IPv4 compliant address.</param>
        /// <param name="subnetMask">An aPv4 compliant subnet mask.</param>
        /// <returns>An IPv4 compliant broadcast address.</returns>
        /// <exception cref="System.ArgumentException">
        /// The specified address is not an IPv4 compliant address.
        /// -or-
        /// The specified subnet mask is not an IPv4 compliant subnet mask.
        /// </exception>
        public static IPAddress GetIPv4BroadcastAddress(IPAddress address, IPAddress subnetMask)
        {
            // Argument failures are rethrown as NetworkSupportException, so the ArgumentException
            // listed in the documentation only reaches callers as the inner exception.
            try
            {
                // Validate the parameters.
                if (address.AddressFamily != AddressFamily.InterNetwork)
                {
                    // A null address fails here with a NullReferenceException, which is also
                    // wrapped.
                    throw new ArgumentException(Resources.NetworkSupport.AddressNotIPv4Exception);
                }

                if (!NetworkSupport.IsIPv4SubnetMask(subnetMask))
                {
                    // IsIPv4SubnetMask also rejects null and non-contiguous masks.
                    throw new ArgumentException(Resources.NetworkSupport.SubnetMaskInvalidIPv4SubnetMaskException);
                }

                // The broadcast address is the address with all of the host bits (those not covered by the subnet mask) set.
                var addressBytes = address.GetAddressBytes();
                // Both arrays are four bytes long because both values have already been checked as
                // IPv4.
                var maskBytes = subnetMask.GetAddressBytes();
                var broadcastBytes = new byte[addressBytes.Length];

                for (var i = 0; i < broadcastBytes.Length; i++)
                {
                    broadcastBytes[i] = (byte)((addressBytes[i]) | (maskBytes[i] ^ 255));
                }

                // The result is a new instance; the inputs are not modified.
                return new IPAddress(broadcastBytes);
            }
            catch (Exception ex)
            {
                throw new NetworkSupportException(string.Format(Resources.NetworkSupport.GetIPv4BroadcastAddressException, address, subnetMask, ex.Message), ex);
            }
        }

        /// <summary>
        /// Gets the set of IPv4 broadcast address associated with the local machine.
        /// </summary>
        /// <returns></returns>
        public static IPAddressCollection GetIPv4BroadcastAddresses()
        {
            // A failure on any one interface aborts the whole scan, and no partial collection is
            // returned.
            try
            {
                // Instantiate a collection for the set of IPAddress instances we're going to return.
                var broadcastAddresses = new IPAddressCollection();

                // IPv4 addresses are only associated with the network interfaces on the machine.
                foreach (var networkInterface in NetworkInterface.GetAllNetworkInterfaces())
                {
                    // Only interested in the network interfaces that are actively connected to the network.
                    if (networkInterface.OperationalStatus == OperationalStatus.Up)
                    {
                        // Retrieve the network interface IP properties and walk them looking for IPv4 network addresses.
                        var properties = networkInterface.GetIPProperties();

                        // An interface can contribute several broadcast addresses, one for each
                        // IPv4 unicast address it carries.
                        foreach (var info in properties.UnicastAddresses)
                        {
                            // Got one!
                            if (info.Address.AddressFamily == AddressFamily.InterNetwork && info.Address != null && info.IPv4Mask != null)
                            {
                                // Stick the broadcast address into the collection.
                                var broadcastAddress = NetworkSupport.GetIPv4BroadcastAddress(info.Address, info.IPv4Mask);
                                // Interfaces on the same subnet add the same broadcast address
                                // more than once, because nothing removes duplicates.
                                broadcastAddresses.Add(broadcastAddress);
                            }
                        }
                    }
                }

                // The collection is empty when no interface is up or none has an IPv4 address with
                // a mask.
                return broadcastAddresses;
            }
            catch (Exception ex)
            {
                throw new NetworkSupportException(string.Format(Resources.NetworkSupport.GetIPv4BroadcastAddressesException, ex.Message), ex);
            }
        }

        /// <summary>
        /// Gets the IPv4 broadcast address associated with the default network interface.
        /// </summary>
        /// <returns></returns>
        public static IPAddress GetIPv4DefaultBroadcastAddress()
        {
            // The "default" interface is simply the first qualifying one in the order
            // GetAllNetworkInterfaces returns them.
            try
            {
                // IPv4 addresses are only associated with the network interfaces on the machine. Go through the list until we find an IPv4 network address.
                foreach (var networkInterface in NetworkInterface.GetAllNetworkInterfaces())
                {
                    // Only interested in the network interfaces that are actively connected to the network.
                    if (networkInterface.OperationalStatus == OperationalStatus.Up)
                    {
                        // Retrieve the network interface IP properties and walk them looking for IPv4 network addresses.
                        var properties = networkInterface.GetIPProperties();

                        foreach (var info in properties.UnicastAddresses)
                        {
                            // Got one!
                            if (info.Address.AddressFamily == AddressFamily.InterNetwork && info.Address != null && info.IPv4Mask != null)
                            {
                                // This returns on the first IPv4 address that has a mask, so the
                                // order of the interfaces decides the result.
                                return NetworkSupport.GetIPv4BroadcastAddress(info.Address, info.IPv4Mask);
                            }
                        }
                    }
                }

                // When no interface qualifies, the fallback is the limited broadcast address
                // 255.255.255.255.
                return IPAddress.Broadcast;
            }
            catch (Exception ex)
            {
                throw new NetworkSupportException(string.Format(Resources.NetworkSupport.GetDefaultIPv4BroadcastAddressException, ex.Message), ex);
            }
        }
        /// <summary>
        /// Calculates the IPv4 compliant network address for the specified IPv4 compliant address and subnet mask.
        /// </summary>
        /// <param name="address">An IPv4 compliant address.</param>
        /// <param name="subnetMask">An aPv4 compliant subnet mask.</param>
        /// <returns>An IPv4 compliant network address.</returns>
        /// <exception cref="System.ArgumentException">
        /// The specified address is not an IPv4 compliant address.
        /// -or-
        /// The specified subnet mask is not an IPv4 compliant subnet mask.
        /// </exception>
        public static IPAddress GetIPv4NetworkAddress(IPAddress address, IPAddress subnetMask)
        {
            // Validate the parameters.
            if (address.AddressFamily != AddressFamily.InterNetwork)
            {
                // Unlike the broadcast method, this one does not wrap its exceptions; an
                // ArgumentException reaches the caller directly.
                throw new ArgumentException(Resources.NetworkSupport.AddressNotIPv4Exception);
            }

            if (!NetworkSupport.IsIPv4SubnetMask(subnetMask))
            {
                throw new ArgumentException(Resources.NetworkSupport.SubnetMaskInvalidIPv4SubnetMaskException);
            }

            // Get the network address for the address. That's as easy as ANDing the address with the subnet bits to get the network address bits.
            var addressBytes = address.GetAddressBytes();
            // Both arrays are four bytes long after the IPv4 checks.
            var maskBytes = subnetMask.GetAddressBytes();
            // A new array is used, so neither input address is changed.
            var networkBytes = new byte[addressBytes.Length];

            for (var i = 0; i < networkBytes.Length; i++)
            {
                // The cast is needed because C# promotes byte operands to int.
                networkBytes[i] = (byte)((addressBytes[i]) & maskBytes[i]);
            }

            // The same call serves GetIPv4BroadcastAddress, IsLocalMachineInIPv4Subnet and
            // IsInIPv4Subnet.
            return new IPAddress(networkBytes);
        }
        /// <summary>
        /// Determines whether one of the active network interfaces on the local machine is the same as the specified Internet network
        /// and subnet.
        /// </summary>
        /// <param name="address">Any IPv4 compliant address on the target network.</param>
        /// <param name="subnetMask">An IPv4 compliant subnet mask designating the target subnet.</param>
        /// <returns>TRUE if one of the local machine's networks shares the same network address as the specified address; otherwise false.</returns>
        public static bool IsLocalMachineInIPv4Subnet(IPAddress address, IPAddress subnetMask)
        {
            // All failures, including interface enumeration errors, come back as
            // NetworkSupportException.
            try
            {
                // Validate the parameters.
                if (address.AddressFamily != AddressFamily.InterNetwork)
                {
                    // This is checked before the loop so a bad argument fails without walking the
                    // interfaces.
                    throw new ArgumentException(Resources.NetworkSupport.AddressNotIPv4Exception);
                }

                if (!NetworkSupport.IsIPv4SubnetMask(subnetMask))
                {
                    // The caller's mask is used for every local address below, so it must be
                    // valid.
                    throw new ArgumentException(Resources.NetworkSupport.SubnetMaskInvalidIPv4SubnetMaskException);
                }

                // This is computed once and compared with each local address below.
                IPAddress calculatedAddress = NetworkSupport.GetIPv4NetworkAddress(address, subnetMask);

                // IPv4 addresses are only associated with the network interfaces on the machine. Go through the
                // list until we find an IPv4 network address.
                foreach (var networkInterface in NetworkInterface.GetAllNetworkInterfaces())
                {
                    // Only eligible network interfaces can be checked.
                    if (networkInterface.OperationalStatus != OperationalStatus.Up)
                    {
                        // Interfaces that are down, testing or unknown are never matched.
                        continue;
                    }

                    // Retrieve the network interface IP properties and walk them looking for IPv4 network addresses.
                    var properties = networkInterface.GetIPProperties();

                    // Each interface may carry several IPv4 addresses, and any one of them can
                    // match.
                    foreach (var info in properties.UnicastAddresses)
                    {
                        // It *has* to be an IPv4 address with an associated IPv4 subnet mask.
                        if (info.Address.AddressFamily != AddressFamily.InterNetwork || info.Address == null || info.IPv4Mask == null)
                        {
                            // The local mask is only required to exist; the comparison below still
                            // applies the caller's mask.
                            continue;
                        }

                        // Calculate the network address for this local network address.
                        var localAddress = NetworkSupport.GetIPv4NetworkAddress(info.Address, subnetMask);

                        // If the local address is the network address for the identified address, these machines are on the same network.
                        if (calculatedAddress.Equals(localAddress))
                        {
                            // The first matching local address ends the search.
                            return true;
                        }
                    }
                }

                // There are no matching interfaces, including the case where no interface is up.
                return false;
            }
            catch (Exception ex)
            {
                throw new NetworkSupportException(string.Format(Resources.NetworkSupport.IsLocalMachineInSubnetException, address, subnetMask, ex.Message), ex);
            }
        }
        /// <summary>
        /// Converts the value of an IPv4 compiant address to its big endian 32-bit unsigned integer equivalent.
        /// </summary>
        /// <param name="address">The IPv4 compliant address to convert.</param>
        /// <returns>A 64-bit signed integer equivalent to  the  value of address.</returns>
        public static long ConvertIPv4ToLong(IPAddress address)
        {
            // A null address or an IPv6 address comes back as NetworkSupportException.
            try
            {
                // Exactly four bytes are needed for the shifts below.
                if (address.AddressFamily != AddressFamily.InterNetwork)
                {
                    // Thrown inside the try, so it is wrapped with the address in the message.
                    throw new ArgumentException(Resources.NetworkSupport.AddressNotIPv4Exception);
                }

                // GetAddressBytes returns network byte order, most significant octet first.
                var bytes = address.GetAddressBytes();

                // Combine the address bytes, most significant first.
                return (uint)((bytes[0] << 24) | (bytes[1] << 16) | (bytes[2] << 8) | bytes[3]);
            }
            catch (Exception ex)
            {
                // The message carries the address and the inner message.
                throw new NetworkSupportException(String.Format(Resources.NetworkSupport.ConvertIPv4ToLongException, address, ex.Message), ex);
            }
        }
        /// <summary>
        /// Compares the specified IPv4 compliant value to other specified IPv4 compliant value. 
        /// </summary>
        /// <param name="addressA">The IPv4 compliant reference value.</param> 
        /// <param name="addressB">The IPv4 compliant value to be compared with the reference value.</param>
        /// <returns>
        /// A signed number indicating the relative values of this instance and the value parameter.
        /// Less than zero; this instance precedes value.
        /// Zero; this instance has the same position in the sort order as value.
        /// Greater than zero; this instance follows value.
        /// </returns>
        public static int CompareIPv4(IPAddress addressA, IPAddress addressB)
        {
            // Compare the numeric values of the two addresses.
            long littleA = NetworkSupport.ConvertIPv4ToLong(addressA);
            // Both calls throw NetworkSupportException for null or non-IPv4 input, so the
            // comparison needs two valid IPv4 addresses.
            long littleB = NetworkSupport.ConvertIPv4ToLong(addressB);

            return littleA.CompareTo(littleB);
        }

        /// <summary>
        /// Indicates whether the specified string value is a valid MAC address.
        /// </summary>
        /// <param name="macAddress">The value to evaluate.</param>
        /// <returns>A Boolean representing the results of the evaluation.</returns>
        public static bool IsMacAddress(string macAddress)
        {
            // Null and empty are treated as not a MAC address, with no exception.
            if (string.IsNullOrEmpty(macAddress))
            {
                // The regex below would also reject these values; this check returns early.
                return false;
            }

            // The pattern accepts exactly six hex pairs with five single separators, which can be
            // whitespace, dot, colon or hyphen and may be mixed. For example, "00-1A:2b.3C 4d-5E"
            // matches.
            return Regex.IsMatch(macAddress, @"^([0-9A-F]{2}[\s\.:-]){5}([0-9A-F]{2})$", RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Returns a standardized representation of the specified MAC address using hyphen (-) as the delimiter separating the constituent bytes.
        /// </summary>
        /// <param name="macAddress"></param>
        /// <returns></returns>
        public static string StandardizeMacAddress(string macAddress)
        {
            // The hyphenated form is what CompareMacAddress and the other callers can parse.
            return StandardizeMacAddress(macAddress, "-");
        }


        /// <summary>
        /// Returns a standardized representation of the specified MAC address using the specified delimiter to separate the constituent bytes.
        /// </summary>
        /// <param name="macAddress">The MAC address to convert.</param>
        /// <param name="delimiter">The value to use as a delimiter (the default if null).</param>
        /// <returns></returns>
        public static string StandardizeMacAddress(string macAddress, string delimiter)
        {
            // Failures from the string helpers are wrapped with the original value in the message.
            try
            {
                // Remember what we originally got...we may just hand it back...
                string result = macAddress;

                // Default the delimiter...
                if (string.IsNullOrEmpty(delimiter))
                {
                    // Both null and empty fall back to a hyphen, so an empty delimiter never makes
                    // it through.
                    delimiter = "-";
                }

                // Can't do anything with a null or empty string.
                if (string.IsNullOrEmpty(result))
                {
                    // Null input yields an empty string, not null.
                    return string.Empty;
                }

                // Remove any stray whitespace, punctuaction...that sort of thing.
                result = StringSupport.CleanString(result);
                // Whitespace is collapsed but not removed, so space-separated input keeps its
                // spaces and then gives misaligned pairs.
                result = StringSupport.CollapseWhitespace(result);
                result = result.Replace(":", string.Empty);
                result = result.Replace(".", string.Empty);
                // After these replacements the hex digits should be contiguous. For example,
                // "00:1a:2b:3c:4d:5e" becomes "001a2b3c4d5e".
                result = result.Replace("-", string.Empty);

                // Split into potential pairs...
                var pattern = "..(?!$)";
                // "$&" is the whole matched pair, so each pair is followed by the delimiter.
                var replace = string.Format("$&{0}", delimiter);
                // The lookahead stops a delimiter from being added after the last pair. For
                // example, "001A2B3C4D5E" becomes "00-1A-2B-3C-4D-5E".
                result = Regex.Replace(result, pattern, replace);

                // Make it all nice and uppercase.
                result = result.ToUpper();

                // Let's see what we can do with it.
                if (!NetworkSupport.IsMacAddress(result))
                {
                    // Input that cannot be normalised is returned exactly as passed in, not
                    // trimmed or uppercased.
                    return macAddress;
                }

                // The result is uppercase and uses the chosen delimiter, which may itself be a
                // character that IsMacAddress accepts.
                return result;
            }
            catch (Exception ex)
            {
                // Errors are reported as NetworkSupportException with the original value in the
                // message.
                throw new NetworkSupportException(string.Format(Resources.NetworkSupport.StandardizeMacAddressException, macAddress, ex.Message), ex);
            }
        }

        /// <summary>
        /// Determine whether the specified string contains is probably a network IP address.
        /// </summary>
        /// <param name="value">The value to evaluate.</param>
        /// <returns></returns>
        public static bool IsValidIPAddress(string value)
        {
            // This method never throws; every failure reads as false.
            try
            {
                if (string.IsNullOrEmpty(value))
                {
                    // Null and empty are rejected before any parsing.
                    return false;
                }

                if (!value.Contains(".") && !value.Contains(":"))
                {
                    // A dot or colon is required because IPAddress.TryParse also accepts bare
                    // integers such as "1234" and reads them as IPv4.
                    return false;
                }

                // Only the success flag is used; the parsed value is thrown away.
                IPAddress address;
                return IPAddress.TryParse(value, out address);
            }
            catch (Exception)
            {
                // This catch keeps the method from throwing.
                return false;
            }
        }

        /// <summary>
        /// Determine whether the specified address is accessible (e.g pingable) on the network.
        /// </summary>
        /// <param name="address">The address to check.</param>
        /// <returns>A Boolean indicating whether the address is accessible (e.g pingable) on the network.</returns>
        public static bool IsOnline(string address)
        {
            // Use the default time-out in the call below...
            return NetworkSupport.IsOnline(address, 120);
        }

        /// <summary>
        /// Determine whether the specified address is accessible (e.g pingable) on the network.
        /// </summary>
        /// <param name="address">The address to check.</param>
        /// <param name="timeout">The maximum number of milliseconds to wait for a response to the ping request.</param>
        /// <returns>A Boolean indicating whether the address is accessible (e.g pingable) on the network.</returns>
        public static bool IsOnline(string address, int timeout)
        {
            // Every exception, including the argument check below, ends up as a logged false.
            try
            {
                // Make sure the identified device is contactable - start by making sure there is an address to test!
                if (string.IsNullOrEmpty(address))
                {
                    // This is thrown only to reach the catch, where it is logged and turned into
                    // false.
                    throw new ArgumentException(Resources.NetworkSupport.NoAddressSpecified);
                }

                // Ping the device and get a status.
                Ping ping = new Ping();
                // Ping and its options are created per call, so concurrent callers do not share
                // state.
                PingOptions options = new PingOptions();

                // With DontFragment set, the fixed 32-byte payload is never split on the way.
                options.DontFragment = true;
                // This builds a payload of 32 ASCII 'a' characters, which is 32 bytes.
                var data = string.Empty.PadRight(32, char.Parse("a"));
                // ASCII encoding keeps one byte per character, so the payload stays at 32 bytes.
                var dataBuffer = System.Text.Encoding.ASCII.GetBytes(data);

                // Any status other than Success counts as offline, including TimedOut and
                // DestinationHostUnreachable.
                if (ping.Send(address, timeout, dataBuffer, options).Status != IPStatus.Success)
                {
                    // A host that blocks ICMP is reported as offline even if it is running.
                    return false;
                }

                // Success means an echo reply arrived within the timeout.
                return true;
            }
            catch (Exception ex)
            {
                // Name resolution and socket errors usually arrive wrapped, so the inner
                // SocketException message is logged when there is one.
                DiagnosticsSupport.Log(string.Format(Resources.NetworkSupport.IsOnlineException, address, (ex.InnerException as SocketException) == null ? ex.Message : ex.InnerException.Message));
                // The caller cannot tell a failure from an offline host; both return false.
                return false;
            }
        }

        /// <summary>
        /// Indicates whether the specified IP Port is open and accepting connections on the identified device.
        /// </summary>
        /// <param name="address">The address of the device to test.</param>
        /// <param name="port">The IP Port to test.</param>
        /// <returns>A Boolean indicating whether the port is open and accepting connections.</returns>
        public static bool IsPortOpen(string address, int port)
        {
            // No specified timeout...use 2 seconds...
            return NetworkSupport.IsPortOpen(address, port, 2000);
        }

        /// <summary>
        /// Indicates whether the specified IP Port is open and accepting connections on the identified device.
        /// </summary>
        /// <param name="address">The address of the device to test.</param>
        /// <param name="port">The IP Port to test.</param>
        /// <param name="timeout">The maximum amount of time to wait for a connection.</param>
        /// <returns>A Boolean indicating whether the port is open and accepting connections.</returns>
        public static bool IsPortOpen(string address, int port, int timeout)
        {
            // Disposing the client closes the socket, including a connection attempt that is still
            // pending.
            using (TcpClient client = new TcpClient())
            {
                // Every exception, including a refused connection or a bad host, returns false.
                try
                {
                    // Set lifetimes...
                    client.ReceiveTimeout = timeout;
                    // These timeouts cover reads and writes only; the connect wait is bounded by
                    // WaitOne below.
                    client.SendTimeout = timeout;

                    // Start the connection
                    var result = client.BeginConnect(address, port, null, null);

                    // Start the countdown...
                    result.AsyncWaitHandle.WaitOne(TimeSpan.FromMilliseconds(timeout));

                    // If nothing has happened...abort...
                    if (!client.Connected)
                    {
                        // Passing null to EndConnect throws, and the catch below turns that into
                        // false.
                        client.EndConnect(null);
                        // This is reached only if EndConnect did not throw.
                        return false;
                    }
                    // Connected is true only when the handshake finished within the wait.
                    return true;
                }
                catch (Exception)
                {
                    // Both the timeout path and connection errors end here.
                    return false;
                }
            }
        }

        /// <summary>
        /// Converts a CIDR style subnet mask to its IPv4 SubnetMask form.
        /// </summary>
        /// <param name="cidrMask">The CIDR subnet mask (a Int32 whose value is between 0 and 32).</param>
        /// <returns>An IPv4 compliant subnet mask.</returns>
        /// <exception cref="System.ArgumentException">The specified address is not an IPv4 compliant address.</exception>
        public static IPAddress ConvertFromCidrMask(int cidrMask)
        {
            // Argument failures come back wrapped as NetworkSupportException.
            try
            {
                // Validate the parameters.
                if (cidrMask > 32)
                {
                    // Only values above 32 are rejected here; negative values are not caught by
                    // this check.
                    throw new ArgumentException(Resources.NetworkSupport.CidrMaskInvalidException);
                }

                // Make sure we don't break anything that requires a non-null value. Here we assume
                // the user wants to say there is no subnet mask by using a value of 0.
                if (cidrMask == 0)
                {
                    return new IPAddress(0);
                }

                // Notice that we're using an uint here (4 bytes) - that's because we need to be able to hold the largest possible mask value (255.255.255.255);
                // which works out to a Int32 with a value of -1. Regardless of the sign, coverting to an IPAddress instance is limited to 32 bits; so we need
                // our member to handle the biggest one we can encounter...which just happens to be -1!
                var maskBytes = BitConverter.GetBytes(uint.MaxValue << (32 - cidrMask));
                // BitConverter produces little-endian bytes on little-endian hardware, and
                // reversing them puts the most significant octet first for the constructor below.
                Array.Reverse(maskBytes);

                // For example, 24 gives 0xFFFFFF00, which after reversal becomes 255.255.255.0.
                return new IPAddress(BitConverter.ToUInt32(maskBytes, 0));
            }
            catch (Exception ex)
            {
                throw new NetworkSupportException(string.Format(Resources.NetworkSupport.ConvertCidrMaskException, cidrMask, ex.Message), ex);
            }
        }

        /// <summary>
        /// Converts a IPv4 SubnetMask to its CIDR mask form.
        /// </summary>
        /// <param name="subnetMask">The IPv4 SubnetMask to convert.</param>
        /// <returns>An Int32 representing the CIDR form of the specified subnet mask.</returns>
        /// <exception cref="System.ArgumentException">The specified address is not an IPv4 compliant address.</exception>
        public static int ConvertToCidrMask(IPAddress subnetMask)
        {
            // Mask validation errors and null input come back as NetworkSupportException.
            try
            {
                // Validate the parameters.
                if (!NetworkSupport.IsIPv4SubnetMask(subnetMask))
                {
                    // Only contiguous masks reach the count below, so counting the set bits gives
                    // the prefix length.
                    throw new ArgumentException(Resources.NetworkSupport.SubnetMaskInvalidIPv4SubnetMaskException);
                }

                // Doing it this way is going to take a little bit of clever trickery and one of .NET's more understated classes...BitArray!
                // ...convert the address to a BitArray where each bit corresponds to one part of the subnet mask...
                var bitArray = new BitArray(subnetMask.GetAddressBytes());

                // The bit order inside BitArray does not matter here because only the total number
                // of set bits is counted.
                int cidrMask = 0;

                // ...then count the number of bits set to true and return that value...
                foreach (bool bit in bitArray)
                {
                    if (bit == true)
                    {
                        cidrMask += 1;
                    }
                }

                // The result is between 0 and 32 inclusive, since the mask has four bytes.
                return cidrMask;
            }
            catch (Exception ex)
            {
                throw new NetworkSupportException(string.Format(Resources.NetworkSupport.ConvertToCidrMaskException, subnetMask, ex.Message), ex);
            }
        }

        /// <summary>
        /// Determines whether the specified value is a valid IPv4 compliant subnet mask.
        /// </summary>
        /// <param name="address">The IPv4 compliant value to evaluate.</param>
        /// <returns>A Boolean representing the results of the evaluation.</returns>
        public static bool IsIPv4SubnetMask(IPAddress address)
        {
            // Null is not valid.
            if (address == null || address.AddressFamily != AddressFamily.InterNetwork)
            {
                // IPv6 values are rejected along with null.
                return false;
            }

            // Start out assuming we haven't got any zeros yet...we use this to test that the bits are clean.
            var isZeroBit = false;

            // Walk the address bits starting at the most significant bit.
            foreach (var b in address.GetAddressBytes())
            {
                // The bits within each byte are walked from the most significant to the least.
                for (var i = 7; i >= 0; i--)
                {
                    var bit = (b & (1 << i)) != 0;
                    // Once we encounter a zero bit all subsequent bits must be zero.
                    if (Convert.ToBoolean(bit) && isZeroBit)
                    {
                        // A set bit after a clear bit means the mask is not contiguous, for
                        // example 255.0.255.0.
                        return false;
                    }

                    // Have we encountered a zero bit yet?
                    if (!Convert.ToBoolean(bit))
                    {
                        // Now we're on the prowl for a bit...
                        isZeroBit = true;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Determines whether the specified first IPv4 compliant address is on the same network as the specified subnet mask and second IPv4 compliant
        /// address.
        /// </summary>
        /// <param name="addressA">The first IPv4 compliant address.</param>
        /// <param name="addressB">The second IPv4 compliant address.</param>
        /// <param name="subnetMask">An IPv4 compliant subnet mask.</param>
        /// <returns>A Boolean representing the results of the evaluation.</returns>
        /// <exception cref="System.ArgumentException">
        /// The specified first address is not an IPv4 InterNetwork address. 
        /// -or-
        /// The specified second address is not an IPv4 InterNetwork address. 
        /// -or-
        /// The specified subnet mask is not an IPv4 InterNetwork subnet mask.
        /// </exception>
        public static bool IsInIPv4Subnet(IPAddress addressA, IPAddress addressB, IPAddress subnetMask)
        {
            // Validate the parameters.
            if (addressA.AddressFamily != AddressFamily.InterNetwork)
            {
                // A null address throws NullReferenceException here; this method does not wrap its
                // exceptions.
                throw new ArgumentException(Resources.NetworkSupport.FirstAddressNotInterNetworkException);
            }

            if (addressB.AddressFamily != AddressFamily.InterNetwork)
            {
                // Each address is checked separately so the message says which one is wrong.
                throw new ArgumentException(Resources.NetworkSupport.SecondAddressNotInterNetworkException);
            }

            if (!NetworkSupport.IsIPv4SubnetMask(subnetMask))
            {
                // The mask is validated once here, and GetIPv4NetworkAddress checks it again.
                throw new ArgumentException(Resources.NetworkSupport.SubnetMaskInvalidIPv4SubnetMaskException);
            }

            // Apply the subnet mask to each of the addresses and compare them - two addresses are in the same subnet if and only if
            // their network addresses are the same.
            var subnet1 = NetworkSupport.GetIPv4NetworkAddress(addressA, subnetMask);
            // Applying the same mask to both addresses means only the network bits are compared.
            var subnet2 = NetworkSupport.GetIPv4NetworkAddress(addressB, subnetMask);

            // IPAddress.Equals compares the address values, not the object references.
            return subnet1.Equals(subnet2);
        }
        #endregion Methods
    }
}
