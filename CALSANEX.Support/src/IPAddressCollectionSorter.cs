using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace CALSANEX.Support
{
    /// <summary>
    /// Provides a method to sort IP addresses.
    /// </summary>
    public class IPAddressCollectionSorter : IComparer<IPAddress>
    {
        #region Implementation of IComparer<IPAddress>

        /// <summary>
        /// Compares two IP addresses (if both are IPv4 addresses, compares them byte-by-byte).
        /// </summary>
        /// <param name="x">IP address 1.</param>
        /// <param name="y">IP address 2.</param>
        /// <returns>Returns 1 if x is greater than y, returns -1 if x is less than y, and returns zero if x and y are equal.</returns>
        /// <remarks>Addresses that are not IPv4 addresses sort before IPv4 addresses; two such addresses compare as equal.</remarks>
        public int Compare(IPAddress x, IPAddress y)
        {
            // Non-IPv4 before IPv4
            if (x.AddressFamily != AddressFamily.InterNetwork && y.AddressFamily == AddressFamily.InterNetwork)
            {
                // Every non-IPv4 address, IPv6 included, sorts ahead of all IPv4 addresses.
                // Neither argument may be null, because AddressFamily is read on both.
                return -1;
            }
            else if (x.AddressFamily == AddressFamily.InterNetwork && y.AddressFamily != AddressFamily.InterNetwork)
            {
                return 1;
            }

            // Both IPv6 (which we do not refine or sort)
            if (x.AddressFamily != AddressFamily.InterNetwork && y.AddressFamily != AddressFamily.InterNetwork)
            {
                // Any two non-IPv4 addresses compare as equal. Because List.Sort is unstable,
                // their relative order after Sort is not guaranteed.
                return 0;
            }

            // Compare IPv4 addresses byte-by-byte
            return NetworkSupport.CompareIPv4(x, y);
        }

        #endregion
    }
}
