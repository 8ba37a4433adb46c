using System;
using System.Collections;
using System.Net;
using System.DirectoryServices;
using System.Security;
using System.Text.RegularExpressions;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Management;

namespace CALSANEX.Support
{
    /// <summary>
    /// Provides network support related methods
    /// </summary>
    public class NetworkSupport 
    {

        #region "Methods"

        /// <summary>
        /// Gets the UNC server name from a specified value
        /// </summary>
        /// <param name="value">A <see cref="String"/> containing the UNC value from which the UNC server name will be extracted</param>
        public static System.String GetUncServerName(System.String value) 
        {
            // Any failure here, including a null value, a string that is not a URI or a URI that
            // is not UNC, is rethrown as a NetworkSupportException carrying the value and the
            // inner message.
            try
            {
                value = value.Trim();

                // System.Uri accepts a path such as \\server\share and marks it as UNC, so Host
                // yields "server".
                System.Uri uri = new System.Uri(value);

                // confirm that the URI is for a UNC path
                if (!uri.IsUnc)
                {
                    throw new ArgumentException(Resources.NetworkSupport.ValueNotUncException);
                }

                return uri.Host;
            }
            catch (Exception ex)
            {
                throw new NetworkSupportException(string.Format(Resources.NetworkSupport.GetUncServerNameException, value, ex.Message));
            }
        }

        /// <summary>
        /// Gets whether the value specified is the local machine
        /// </summary>
        /// <param name="value">A <see cref="String"/> that represents the machine to validate whether it is local</param>
        public static System.Boolean IsLocalMachine(string value)
        {
            // Every failure, including DNS errors and a null value, is logged and reported as
            // false rather than thrown.
            try
            {
                value = value.Trim();
                // A full URI is reduced to its host so that only the machine name is resolved; a
                // bare name or address is passed through unchanged.
                if (StringSupport.IsValidUri(value))
                {
                    value = new System.Uri(value).Host;
                }
                // An empty string after trimming is reported as not local instead of being passed
                // to DNS.
                if (string.IsNullOrEmpty(value))
                {
                    return false;
                }
                // The value counts as local when any of its resolved addresses is a loopback
                // address or matches any address of this host's own name.
                System.Net.IPAddress[] destinationAddresses = System.Net.Dns.GetHostAddresses(value);
                System.Net.IPAddress[] sourceAddresses = System.Net.Dns.GetHostAddresses(System.Net.Dns.GetHostName());
                foreach (System.Net.IPAddress destinationAddress in destinationAddresses)
                {
                    if (System.Net.IPAddress.IsLoopback(destinationAddress))
                    {
                        return true;
                    }
                    foreach (System.Net.IPAddress sourceAddress in sourceAddresses)
                    {
                        if (destinationAddress.Equals(sourceAddress))
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DiagnosticsSupport.Log(string.Format(Resources.NetworkSupport.IsLocalMachineException, value, ex.Message));
            }
            return false;
        }

        /// <summary>
        /// Compares two mac addresses using CompareTo (which is based on comparing Bytes).
        /// </summary>
        /// <param name="address">First address to compare</param>
        /// <param name="other">Second address to compare</param>
        /// <returns></returns>
        public static int CompareMacAddress(string address, string other) {

            // if both strings are not a valid mac address, assume they are equal
            if(!IsMacAddress(address) && !IsMacAddress(other)) {
                return 0;
            }

            // rank address that is not a mac address as less than other
            if(!IsMacAddress(address)) {
                return -1;
            }

            // rank address that is not a mac address as less than other
            if(!IsMacAddress(other)) {
                return 1;
            }

            // Both values passed IsMacAddress, so each holds six hex pairs with separators; the
            // bytes come from BinarySupport.FromHexString.
            byte[] addressBytes = BinarySupport.FromHexString(address);
            byte[] otherBytes = BinarySupport.FromHexString(other);

            // compare each byte in order
            int bytesCount = Math.Min(addressBytes.Length, otherBytes.Length);
            // Bytes are compared as unsigned values from first to last, so 00-25-... sorts before
            // 0A-00-....
            for(int i = 0; i < bytesCount; i++) {
                int compare = addressBytes[i].CompareTo(otherBytes[i]);
                if(compare != 0) {
                    return compare;
                }
            }

            // compare bytes length
            return addressBytes.Length.CompareTo(otherBytes.Length);
        }

        /// <summary>
        /// Converts a local path to a UNC path based on the machine name
        /// </summary>
        /// <param name="machineName">A <see cref="System.String"/> containing the name of the machine to share the file</param>
        /// <param name="localPath">A <see cref="System.String"/> containing the local path of the file to be shared as a path</param>
        /// <returns>Returns a <see cref="System.String"/> containing the UNC machine path to the file</returns>
        public static System.String ConvertToUncPath(System.String machineName, System.String localPath)
        {
            // The path is returned unchanged when no machine is given, when the machine is this
            // one, or when the path has no drive colon and so cannot map to an administrative
            // share.
            if (string.IsNullOrEmpty(machineName) || IsLocalMachine(machineName) || !localPath.Contains(":"))
            {
                return localPath;
            }

            // C:\Data\file.txt on machine "srv" becomes \\srv\C$\Data\file.txt; every colon is
            // replaced, not only the drive one.
            return string.Format("\\\\{0}\\{1}", machineName, localPath.Replace(":", "$"));
        }

        /// <summary>
        /// Gets the IPv4 broadcast address for a given network address and subnet mask
        /// </summary>
        /// <param name="address">A <see cref="IPAddress"/> that specifies the network address</param>
        /// <param name="subnetMask">A <see cref="IPAddress"/> that specifies the subnet mask for the given address</param>
        /// <returns>Returns a <see cref="IPAddress"/> that specifies the IPv4 broadcast address for the network.</returns>
        public static System.Net.IPAddress GetIPv4BroadcastAddress(System.Net.IPAddress address, System.Net.IPAddress subnetMask)
        {
            // Non-IPv4 addresses and invalid masks are rejected, and those and any other failure,
            // including a null address, are wrapped in a NetworkSupportException.
            try
            {
                if (address.AddressFamily != System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    throw new System.ArgumentException(Resources.NetworkSupport.AddressNotIPv4Exception);
                }
                if (!IsIPv4SubnetMask(subnetMask))
                {
                    throw new System.ArgumentException(Resources.NetworkSupport.SubnetMaskInvalidIPv4SubnetMaskException);
                }
                byte[] ipAdressBytes = address.GetAddressBytes();
                byte[] subnetMaskBytes = subnetMask.GetAddressBytes();
                byte[] broadcastAddress = new byte[ipAdressBytes.Length];
                for (int i = 0; i < broadcastAddress.Length; i++)
                {
                    broadcastAddress[i] = (byte)(ipAdressBytes[i] | (subnetMaskBytes[i] ^ 255));
                }
                return new System.Net.IPAddress(broadcastAddress);
            }
            catch (System.Exception ex)
            {
                throw new NetworkSupportException(System.String.Format(Resources.NetworkSupport.GetIPv4BroadcastAddressException, address, subnetMask, ex.Message), ex);
            }
        }

        /// <summary>
        /// Gets unique broadcast addresses for all local network interfaces.
        /// </summary>
        public static IPAddressCollection GetIPv4BroadcastAddresses() {
            try {
                // One entry is added per IPv4 address on each interface that is up, so interfaces
                // sharing a subnet add the same address more than once.
                IPAddressCollection addresses = new IPAddressCollection();
                NetworkInterface[] network_interfaces = NetworkInterface.GetAllNetworkInterfaces();
                foreach (NetworkInterface network_interface in network_interfaces) {
                    if(network_interface.OperationalStatus == OperationalStatus.Up) {
                        IPInterfaceProperties ip_properties = network_interface.GetIPProperties();
                        foreach (UnicastIPAddressInformation information in ip_properties.UnicastAddresses) {
                            // AddressFamily is read before the null check on Address, so the null
                            // check cannot prevent a null dereference; the mask check skips
                            // addresses without an IPv4 mask.
                            if(information.Address.AddressFamily == AddressFamily.InterNetwork && information.Address != null && information.IPv4Mask != null) {
                                IPAddress address = GetIPv4BroadcastAddress(information.Address, information.IPv4Mask);
                                addresses.Add(address); 
                            }
                        }
                    }
                }
                return addresses;
            } catch (Exception ex) {
                throw new NetworkSupportException(string.Format(Resources.NetworkSupport.GetIPv4BroadcastAddressesException, ex.Message), ex);
            }
        }

        /// <summary>
        /// Gets broadcast address for the current assigned IP address
        /// </summary>
        public static IPAddress GetIPv4DefaultBroadcastAddress() {

            try {
                // The first IPv4 address with a mask on the first interface that is up decides the
                // result; enumeration order is left to the platform.
                NetworkInterface[] network_interfaces = NetworkInterface.GetAllNetworkInterfaces();

                foreach (NetworkInterface network_interface in network_interfaces) {
                    if(network_interface.OperationalStatus == OperationalStatus.Up) {
                        IPInterfaceProperties ip_properties = network_interface.GetIPProperties();
                        foreach (UnicastIPAddressInformation information in ip_properties.UnicastAddresses) {
                            if(information.Address.AddressFamily == AddressFamily.InterNetwork && information.Address != null && information.IPv4Mask != null) {
                                return GetIPv4BroadcastAddress(information.Address, information.IPv4Mask);
                            }
                        }
                    }
                }
                return IPAddress.Broadcast;
            }
            catch (Exception ex) {
                throw new NetworkSupportException(string.Format(Resources.NetworkSupport.GetDefaultIPv4BroadcastAddressException, ex.Message), ex);
            }
        }

        /// <summary>
        /// Gets the IPv4 network address for a specified address and subnet mask
        /// </summary>
        /// <param name="address">A <see cref="IPAddress"/> that specifies the IP address to translate into an IPv4 network address</param>
        /// <param name="subnetMask">A <see cref="IPAddress"/> that specifies the subnet mask for the given address</param>
        /// <returns>Returns a <see cref="IPAddress"/> that specifies the network address for the given address and subnet mask.</returns>
        public static System.Net.IPAddress GetIPv4NetworkAddress(System.Net.IPAddress address, System.Net.IPAddress subnetMask)
        {
            // Unlike the other helpers this method does not wrap its exceptions, so callers see
            // the ArgumentException itself.
            if (address.AddressFamily != System.Net.Sockets.AddressFamily.InterNetwork)
            {
                throw new System.ArgumentException(Resources.NetworkSupport.AddressNotIPv4Exception);
            }
            if (!IsIPv4SubnetMask(subnetMask))
            {
                throw new System.ArgumentException(Resources.NetworkSupport.SubnetMaskInvalidIPv4SubnetMaskException);
            }
            byte[] ipAdressBytes = address.GetAddressBytes();
            byte[] subnetMaskBytes = subnetMask.GetAddressBytes();
            byte[] networkAddress = new byte[ipAdressBytes.Length];
            for (int i = 0; i < networkAddress.Length; i++)
            {
                networkAddress[i] = (byte)(ipAdressBytes[i] & subnetMaskBytes[i]);
            }
            return new System.Net.IPAddress(networkAddress);
        }

        /// <summary>
        /// Gets whether the local machine is in a specified IPv4 subnet
        /// </summary>
        /// <param name="address">A <see cref="IPAddress"/> that specifies the IP address of a network</param>
        /// <param name="subnetMask">A <see cref="IPAddress"/> that specifies the subnet mask for the given IP address</param>
        /// <returns>Returns a <see cref="Boolean"/> that specifies whether the local machine is in the subnet specified by the given IP address and subnet mask</returns> 
        public static System.Boolean IsLocalMachineInIPv4Subnet(System.Net.IPAddress address, System.Net.IPAddress subnetMask)
        {
            try
            {
                if (address.AddressFamily != System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    throw new System.ArgumentException(Resources.NetworkSupport.AddressNotIPv4Exception);
                }
                if (!IsIPv4SubnetMask(subnetMask))
                {
                    throw new System.ArgumentException(Resources.NetworkSupport.SubnetMaskInvalidIPv4SubnetMaskException);
                }
                // The given address is reduced to its network with the given mask, and each local
                // IPv4 address is reduced with the same given mask rather than its own interface
                // mask.
                System.Net.IPAddress networkAddress = GetIPv4NetworkAddress(address, subnetMask);
                NetworkInterface[] network_interfaces = NetworkInterface.GetAllNetworkInterfaces();

                foreach (NetworkInterface network_interface in network_interfaces) {
                    if(network_interface.OperationalStatus == OperationalStatus.Up) {
                        IPInterfaceProperties ip_properties = network_interface.GetIPProperties();
                        foreach (UnicastIPAddressInformation information in ip_properties.UnicastAddresses) {
                            if(information.Address.AddressFamily == AddressFamily.InterNetwork && information.Address != null && information.IPv4Mask != null) {
                                // True on the first local IPv4 address on an interface that is up
                                // whose network matches.
                                if(networkAddress.Equals(GetIPv4NetworkAddress(information.Address, subnetMask))) {
                                    return true;
                                }
                            }
                        }
                    }
                }
                return false;
            }
            catch (System.Exception ex)
            {
                throw new NetworkSupportException(System.String.Format(Resources.NetworkSupport.IsLocalMachineInSubnetException, address, subnetMask, ex.Message), ex);
            }
        }

        /// <summary>
        /// Converts an IPv4 address into a numeric representation
        /// </summary>
        /// <param name="address">A <see cref="IPAddress"/> that specifies the IP address to convert to a long</param>
        public static System.Int64 ConvertIPv4ToLong(System.Net.IPAddress address)
        {
            try
            {   
                if (address.AddressFamily != System.Net.Sockets.AddressFamily.InterNetwork)
                {
                    throw new System.ArgumentException(Resources.NetworkSupport.AddressNotIPv4Exception);
                }
                System.Byte[] addressBytes = address.GetAddressBytes();
                return (uint)(addressBytes[0] << 24 | addressBytes[1] << 16 | addressBytes[2] << 8 | addressBytes[3]);
            }
            catch (System.Exception ex)
            {
                throw new NetworkSupportException(System.String.Format(Resources.NetworkSupport.ConvertIPv4ToLongException, address, ex.Message), ex);
            }
        }

        /// <summary>
        /// Compares two ipv4 indices
        /// </summary>
        /// <param name="addressA">An <see cref="IPAddress"/> ipv4 index to compare</param>
        /// <param name="addressB">An <see cref="IPAddress"/> ipv4 index to compare</param>
        public static System.Int32 CompareIPv4(System.Net.IPAddress addressA, System.Net.IPAddress addressB)
        {
            return ConvertIPv4ToLong(addressA).CompareTo(ConvertIPv4ToLong(addressB));
        }

        /// <summary>
        /// Returns whether the macAddress provided is in the format 00-25-79-8F-7B-0F (hyphens, periods, colons, etc)
        /// </summary>
        /// <param name="macAddress">macAddress to check</param>
        public static System.Boolean IsMacAddress(System.String macAddress)
        {
            if (System.String.IsNullOrEmpty(macAddress))
            {
                return false;
            }
            // Exactly six hex pairs joined by five single separators, each a whitespace, period,
            // colon or hyphen, with case ignored; mixed separators are accepted and unseparated
            // 12-digit strings are not.
            return Regex.IsMatch(macAddress, "^([0-9A-F]{2}[\\s\\.:-]){5}([0-9A-F]{2})$", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Converts a mac address into a standard mac address format
        /// </summary>
        /// <param name="macAddress">macAddress to check</param>
        /// <returns>formatted version of macAddress</returns>
        public static System.String StandardizeMacAddress(System.String macAddress)
        {
            return StandardizeMacAddress(macAddress, "-");
        }

        /// <summary>
        /// Converts a mac address into a standard mac address format
        /// </summary>
        /// <param name="macAddress">macAddress to check</param>
        /// <param name="delimiter">delimiter to use between each byte</param>
        /// <returns>formatted version of macAddress</returns>
        public static System.String StandardizeMacAddress(System.String macAddress, System.String delimiter)
        {   
            try
            {
                System.String result = macAddress;
                // A null or empty delimiter falls back to a hyphen.
                if (System.String.IsNullOrEmpty(delimiter))
                {
                    delimiter = "-";
                }
                if (System.String.IsNullOrEmpty(result))
                {
                    return System.String.Empty;
                }
                // After cleaning and collapsing whitespace, colons, periods and hyphens are
                // removed, so "00:25.79-8f-7b-0f" becomes "0025798f7b0f"; any whitespace that
                // remains is kept.
                result = StringSupport.CleanString(result);
                result = StringSupport.CollapseWhitespace(result);
                result = result.Replace(":", System.String.Empty);
                result = result.Replace(".", System.String.Empty);
                result = result.Replace("-", System.String.Empty);

                // Inserts the delimiter after every two characters except at the end of the
                // string: "0025798F7B0F" becomes "00-25-79-8F-7B-0F".
                string pattern = "..(?!$)";
                string replacement = string.Format("$&{0}", delimiter);
                result = Regex.Replace(result, pattern, replacement);

                result = result.ToUpper();
                // The rebuilt value is checked again; if it is still not a MAC address the
                // original input is returned unchanged, not the partly reformatted one.
                if (!IsMacAddress(result))
                {
                    return macAddress;
                }
                else
                {
                    return result;
                }
            }
            catch (System.Exception ex)
            {
                throw new NetworkSupportException(System.String.Format(Resources.NetworkSupport.StandardizeMacAddressException, macAddress, ex.Message), ex);
            }
        }

        /// <summary>
        /// Returns whether the given IPAddress is valid or not.
        /// </summary>
        /// <param name="value">A <see cref="String"/> containing the value to determine validity</param>
        public static System.Boolean IsValidIPAddress(System.String value)
        {
            try
            {
                if (System.String.IsNullOrEmpty(value))
                {
                    return false;
                }
                // A value without any period or colon is rejected before parsing, because
                // IPAddress.TryParse also accepts a plain number such as "1234" as an IPv4
                // address.
                if (!value.Contains(".") && !value.Contains(":"))
                {
                    return false;
                }
                System.Net.IPAddress address;
                return System.Net.IPAddress.TryParse(value, out address);
            }
            catch (System.Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Checks whether a address is online via ping
        /// </summary>
        /// <param name="address">A <see cref="String"/> that specifies the address to check if exists</param>
        public static System.Boolean IsOnline(System.String address)
        {
            // The default timeout is 120 milliseconds.
            return IsOnline(address, 120);
        }

        /// <summary>
        /// Checks whether a given address exists
        /// </summary>
        /// <param name="address">A <see cref="String"/> that specifies the address</param>
        /// <param name="timeout">A <see cref="Int32"/> that specifies the timeout for a response</param>
        public static System.Boolean IsOnline(System.String address, System.Int32 timeout)
        {
            try
            {
                if (System.String.IsNullOrEmpty(address))
                {
                    throw new System.ArgumentException(Resources.NetworkSupport.NoAddressSpecified);
                }
                // Use ping from System.Net.NetworkInformation
                System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();

                // Specify options
                System.Net.NetworkInformation.PingOptions option = new System.Net.NetworkInformation.PingOptions();
                // DontFragment makes the 32-byte echo fail rather than be split when a link cannot
                // carry it whole.
                option.DontFragment = true;

                // Create a buffer of 32 bytes of data to be transmitted.
                System.String data = System.String.Empty.PadRight(32, 'a');
                System.Byte[] buffer = System.Text.Encoding.ASCII.GetBytes(data);

                // Ping the address and get a reply
                System.Net.NetworkInformation.PingReply reply = ping.Send(address, timeout, buffer, option);

                // Only a Success reply counts; timeouts, unreachable replies and exceptions all
                // yield false.
                return (reply.Status == System.Net.NetworkInformation.IPStatus.Success);
            }
            catch (System.Exception ex)
            {
                // When the failure wraps a SocketException its message is logged instead, since it
                // names the actual network error.
                DiagnosticsSupport.Log(string.Format(Resources.NetworkSupport.IsOnlineException, address, (ex.InnerException is System.Net.Sockets.SocketException ? ex.InnerException.Message: ex.Message)));
            }
            return false;
        }

        /// <summary>
        /// Gets whether a port is open
        /// </summary>
        /// <param name="address">A <see cref="System.String"/> that specifies the address of the machine containing the port to check</param>
        /// <param name="port">A <see cref="System.Int32"/> that specifies the port number to check</param>
        /// <returns>Returns a <see cref="Boolean"/> that specifies whether the given port is open on the address</returns>
        public static System.Boolean IsPortOpen(System.String address, System.Int32 port)
        {
            // The default timeout is 2000 milliseconds.
            return IsPortOpen(address, port, 2000);
        }

        /// <summary>
        /// Gets whether a port is open
        /// </summary>
        /// <param name="address">A <see cref="System.String"/> that specifies the address of the machine containing the port to check</param>
        /// <param name="port">A <see cref="System.Int32"/> that specifies the port number to check</param>
        /// <param name="timeout">A <see cref="System.Int32"/> that specifies the duration in milliseconds for which to check whether port is open</param>
        /// <returns>Returns a <see cref="Boolean"/> that specifies whether the given port is open on the address</returns>
        public static System.Boolean IsPortOpen(System.String address, System.Int32 port, System.Int32 timeout)
        {
            using (TcpClient tcpClient = new TcpClient())
            {
                try
                {
                    // The receive and send timeouts do not bound the connect; only the wait on the
                    // handle below does.
                    tcpClient.ReceiveTimeout = timeout;
                    tcpClient.SendTimeout = timeout;
                    // Waits at most the timeout for the asynchronous connect; the wait result is
                    // ignored and Connected is checked instead.
                    tcpClient.BeginConnect(address, port, null, null).AsyncWaitHandle.WaitOne(System.TimeSpan.FromMilliseconds(timeout));
                    if (!tcpClient.Connected)
                    {
                        // EndConnect with null throws, and the catch below turns that into false;
                        // the using block closes the client on every path.
                        tcpClient.EndConnect(null);
                        return false;
                    }
                    return true;
                }
                catch (System.Exception)
                {
                }
            }
            return false;
        }

        /// <summary>
        /// Converts a cidr mask to a subnet mask encapsulated within an <see cref="IPAddress"/> instance
        /// </summary>
        /// <param name="cidrMask">A <see cref="Int32"/> that represents the CIDR mask to convert</param>
        /// <returns>Returns an <see cref="IPAddress"/> instance that represents the specified cidr mask</returns>
        public static IPAddress ConvertFromCidrMask(System.Int32 cidrMask)
        {
            try
            {
                // Values above 32 are rejected; negative values are not checked here and reach the
                // shift below.
                if (cidrMask > 32)
                {
                    throw new System.ArgumentException(Resources.NetworkSupport.CidrMaskInvalidException);
                }
                // A prefix of 0 is handled apart because shifting a uint by 32 is taken modulo 32
                // in C# and would leave every bit set; it yields 0.0.0.0.
                if (cidrMask == 0)
                {
                    return new IPAddress(System.Int64.Parse("0"));
                }
                // The shifted value holds the mask in host order; reversing the bytes on a
                // little-endian machine gives the byte layout IPAddress expects, so a prefix of 24
                // yields 255.255.255.0.
                System.Byte[] bytes = System.BitConverter.GetBytes(uint.MaxValue << (32 - (cidrMask)));
                System.Array.Reverse(bytes);
                return new IPAddress(System.BitConverter.ToUInt32(bytes, 0));
            }
            catch (System.Exception ex)
            {
                throw new NetworkSupportException(System.String.Format(Resources.NetworkSupport.ConvertCidrMaskException, cidrMask, ex.Message), ex);
            }
        }

        /// <summary>
        /// Converts a subnet mask encapsulated within an <see cref="IPAddress"/> instance to a cidr mask
        /// </summary>
        /// <param name="subnetMask">A <see cref="IPAddress"/> that represents the subnet mask to convert</param>
        public static System.Int32 ConvertToCidrMask(IPAddress subnetMask)
        {
            try
            {
                if (!IsIPv4SubnetMask(subnetMask))
                {
                    throw new System.ArgumentException(Resources.NetworkSupport.SubnetMaskInvalidIPv4SubnetMaskException);
                }
                BitArray bitArray = new BitArray(subnetMask.GetAddressBytes());
                System.Int32 cidrMask = 0;
                foreach (System.Boolean value in bitArray)
                {
                    if (value)
                    {
                        cidrMask++;
                    }
                }
                return cidrMask;
            }
            catch (System.Exception ex)
            {
                throw new NetworkSupportException(System.String.Format(Resources.NetworkSupport.ConvertToCidrMaskException, subnetMask, ex.Message), ex);
            }
        }

        /// <summary>
        /// Returns whether an address is a IPv4 subnet mask
        /// </summary>
        /// <param name="address">A <see cref="IPAddress"/> that specifies the address of the machine to check</param>
        public static System.Boolean IsIPv4SubnetMask(IPAddress address)
        {
            if (address == null)
            {
                return false;
            }
            if (address.AddressFamily != AddressFamily.InterNetwork)
            {
                return false;
            }
            System.Boolean hasFalse = false;
            foreach (System.Byte addressByte in address.GetAddressBytes())
            {
                // Bits are read from the most significant downward within each byte, so a set
                // bit after any cleared bit marks a non-contiguous mask.
                for (System.Int32 bit = 7; bit >= 0; bit--)
                {
                    System.Boolean bitValue = ((addressByte >> bit) & 1) == 1;
                    if (bitValue & hasFalse)
                    {
                        return false;
                    }
                    else if (!bitValue)
                    {
                        hasFalse = true;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns whether a specified address is in a subnet defined by another specified address and subnet mask
        /// </summary>
        /// <param name="addressA">A <see cref="IPAddress"/> that specifies the address of the subnet to check in, e.g, if addressA is in addressB, use addressA as this parameter</param>
        /// <param name="addressB">A <see cref="IPAddress"/> that specifies the address of the subnet to check in, e.g, if addressA is in addressB, use addressB as this parameter</param>
        /// <param name="subnetMask">A <see cref="IPAddress"/> that specifies the subnet mask for the given address</param>
        public static System.Boolean IsInIPv4Subnet(IPAddress addressA, System.Net.IPAddress addressB, System.Net.IPAddress subnetMask)
        {
            if (addressA.AddressFamily != System.Net.Sockets.AddressFamily.InterNetwork)
            {
                throw new System.ArgumentException(Resources.NetworkSupport.FirstAddressNotInterNetworkException);
            }
            if (addressB.AddressFamily != System.Net.Sockets.AddressFamily.InterNetwork)
            {
                throw new System.ArgumentException(Resources.NetworkSupport.SecondAddressNotInterNetworkException);
            }
            if (!IsIPv4SubnetMask(subnetMask))
            {
                throw new System.ArgumentException(Resources.NetworkSupport.SubnetMaskInvalidIPv4SubnetMaskException);
            }
            // Both addresses are reduced to their network with the same mask; the local names are
            // swapped relative to the arguments, but equality makes the result symmetric.
            IPAddress networkAddressB = GetIPv4NetworkAddress(addressA, subnetMask);
            IPAddress networkAddressA = GetIPv4NetworkAddress(addressB, subnetMask);
            return networkAddressB.Equals(networkAddressA);
        }


        #endregion

    }
}
