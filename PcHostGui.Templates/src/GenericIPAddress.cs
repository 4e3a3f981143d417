/*
 * Holds either an IPv4 or an IPv6 address, and whichever one is non-null decides the family in
 * use. The default constructor picks the default IPv4 address, and ToString gives an empty string
 * when neither address is set.
 */
using System;
using Utilities;
using Utilities.ExtensibleObject;

namespace PcHostGui.Templates
{
    public class GenericIPAddress : ExtensibleObject, IComparable
    {
        public IpAddress IPv4Address { get; set; }
        public Ipv6Address IPv6Address { get; set; }

        public bool UsingIPv4 { get { return IPv4Address != null; } }
        public bool UsingIPv6 { get { return IPv6Address != null; } }

        public GenericIPAddress()
        {
            IPv4Address = IpAddress.Default;
            IPv6Address = null;
        }

        public GenericIPAddress(IpAddress ipv4)
        {
            IPv4Address = ipv4;
            IPv6Address = null;
        }

        public GenericIPAddress(Ipv6Address ipv6)
        {
            IPv4Address = null;
            IPv6Address = ipv6;
        }

        #region IComparable Members

        public int CompareTo(object obj)
        {
            var a = obj as GenericIPAddress;
            // Anything that is not a GenericIPAddress, including null, sorts before this one.
            if (a == null) return 1;

            // IPv4 is checked first and takes precedence if both addresses are set. IPv4 values
            // sort before IPv6: IPv4 against IPv6 gives -1, and IPv6 against IPv4 gives 1. With
            // neither address set on this object the result is 0.
            if (UsingIPv4)
            {
                if (a.UsingIPv4) return IPv4Address.CompareTo(a.IPv4Address);
                else return -1;
            }
            else if (UsingIPv6)
            {
                if (a.UsingIPv6) return IPv6Address.CompareTo(a.IPv6Address);
                else return 1;
            }
            else return 0;
        } // public int CompareTo(object obj)

        #endregion

        public override string ToString()
        {
            if (UsingIPv4) return IPv4Address.ToString();
            else if (UsingIPv6) return IPv6Address.ToString();
            else return "";
        }
    } // public class GenericIPAddress : ExtensibleObject, IComparable
} // namespace PcHostGui.Templates
