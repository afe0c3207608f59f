/*
 * Wraps an IPAddress and provides static helpers that obtain addresses. One helper parses a text,
 * with "localhost" mapped to 127.0.0.1. The others look up the local host name or a given server
 * name through DNS and keep only IPv4 entries. The lookup helpers return null when DNS throws a
 * SocketException, and the single-address helpers return the first IPv4 entry, or null when there
 * is none. ToString gives the address text, or an empty string when no address is held.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Server
{
    public class ClassTCPIPAddress
    {
        /// <summary>
        /// Set only by the constructor, and may be null, which ToString turns into an empty string.
        /// </summary>
        public IPAddress address;

        public ClassTCPIPAddress(IPAddress IPAddr)
        {
            this.address = IPAddr;
        }

        public override string ToString()
        {
            if (this.address != null)
            {
                string addrVisible = this.address.ToString();
                // For an IPv4 text everything from the first colon on is dropped; an IPv6 text is
                // kept whole.
                int idxColon = addrVisible.IndexOf(":");
                if (idxColon >= 0 && this.address.AddressFamily == AddressFamily.InterNetwork)
                    addrVisible = addrVisible.Substring(0, idxColon);
                return (addrVisible);
            }
            else
                return ("");
        }

        // Gets available IPAddresses (IPv4 only!)
        public static ClassTCPIPAddress[] getAvailableIPAddresses()
        {
            try
            {
                // Only SocketException is caught here, so other exceptions reach the caller.
                return (_getAvailableIPAddressesByHostEntry(Dns.GetHostEntry(Dns.GetHostName())));
            }
            catch (SocketException)
            {
                Console.WriteLine("ClassTCPIPAddress::_getAvailableIPAddressesByHostEntry: Host not found!");
                return (null);
            }
        }

        // Gets IP Address from string
        public static ClassTCPIPAddress getIPAddress(string Address)
        {
            string IPAddress = Address;
            // Only the exact lowercase text "localhost" is mapped. Any other host name goes to
            // IPAddress.Parse, which throws on text that is not an address, and that exception
            // reaches the caller.
            if (Address == "localhost")
            { IPAddress = "127.0.0.1"; }
            var result = System.Net.IPAddress.Parse(IPAddress);
            if (result != null)
            {
                return (new ClassTCPIPAddress(result));
            }
            else
            {
                return (null);
            }
        }



        // Gets first IP Address (IPv4 only, returns first ip address of first adapter)
        public static ClassTCPIPAddress getAvailableIPAddresse()
        {
            // The first entry follows the order of the DNS address list after non-IPv4 entries
            // have been removed.
            ClassTCPIPAddress[] addr = getAvailableIPAddresses();

            if (addr == null)
            {
                return (null);
            }
            if (addr.Length > 0)
            {
                return (addr[0]);
            }

            return (null);
        }

        // Gets available IPAddresses (IPv4 only!)
        public static ClassTCPIPAddress[] getAvailableIPAddresses(string ServerAddress)
        {
            try
            {
                // Only SocketException is caught, so a null or empty ServerAddress raises its
                // exception to the caller.
                return (_getAvailableIPAddressesByHostEntry(Dns.GetHostEntry(ServerAddress)));
            }
            catch (SocketException)
            {
                Console.WriteLine("ClassTCPIPAddress::_getAvailableIPAddressesByHostEntry: Host not found!");
                return (null);
            }
        }

        // Gets first IP Address (IPv4 only, returns first ip address of first adapter)
        public static ClassTCPIPAddress getAvailableIPAddresse(string ServerAddress)
        {
            ClassTCPIPAddress[] addr = getAvailableIPAddresses(ServerAddress);


            if (addr == null)
            {
                return (null);
            }
            if (addr.Length > 0)
            {
                return (addr[0]);
            }

            return (null);
        }

        // Gets available IPAddresses (IPv4 only!) by HostEntry (given by DNS)
        private static ClassTCPIPAddress[] _getAvailableIPAddressesByHostEntry(IPHostEntry HE)
        {
            if (HE == null)
            {
                Console.WriteLine("ClassTCPIPAddress::_getAvailableIPAddressesByHostEntry: HostEntry is null!");
                return (null);
            }

            List<ClassTCPIPAddress> arrayOfIPv4Addresses = new List<ClassTCPIPAddress>();

            foreach (var address in HE.AddressList)
            {
                if (address.AddressFamily == AddressFamily.InterNetwork)
                {
                    arrayOfIPv4Addresses.Add(new ClassTCPIPAddress(address));
                }
            }

            return (arrayOfIPv4Addresses.ToArray());
        }

    }
}
