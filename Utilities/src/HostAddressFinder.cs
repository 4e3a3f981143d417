using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Utilities
{
    /// <summary>
    /// Finds the IPv4 addresses of this machine's network interfaces.
    /// </summary>
    public static class HostAddressFinder
    {
        /// <summary>
        /// All IPv4 unicast addresses of interfaces that are up, loopback last.
        /// </summary>
        public static IList<IpAddress> GetAllHostIPs()
        {
            List<IpAddress> found = new List<IpAddress>();
            List<IpAddress> loopback = new List<IpAddress>();
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (nic.OperationalStatus != OperationalStatus.Up && nic.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    continue;
                foreach (UnicastIPAddressInformation addr in nic.GetIPProperties().UnicastAddresses)
                {
                    if (addr.Address.AddressFamily != AddressFamily.InterNetwork)
                        continue;
                    IpAddress ip = new IpAddress(addr.Address.GetAddressBytes());
                    List<IpAddress> list = System.Net.IPAddress.IsLoopback(addr.Address) ? loopback : found;
                    if (!list.Contains(ip))
                        list.Add(ip);
                }
            }
            return found.Concat(loopback).ToList();
        }

        /// <summary>
        /// The first address of GetAllHostIPs (a non-loopback one when there is one), or 0.0.0.0
        /// when the machine has none.
        /// </summary>
        public static IpAddress GetDefaultHostIP()
        {
            IList<IpAddress> all = GetAllHostIPs();
            return all.Count > 0 ? all[0] : new IpAddress();
        }
    }
}
