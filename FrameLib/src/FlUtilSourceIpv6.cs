using System.ComponentModel;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Class containing Mac address, IPv6 address, and optional VLAN tags as a source parameter
    /// </summary>
    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public class FlUtilSourceIpv6 : FlUtilSource
    {
        /// <summary>
        /// Gets/sets the IP address
        /// </summary>
        public Ipv6Address IpSa { get; set; }


        /// <summary>
        /// Creates an instance of FlUtilSourceIpv6 by setting all properties to their default values
        /// </summary>
        public FlUtilSourceIpv6()
            : base()
        {
            // The base constructor sets MacSa and an empty tag list; only the IPv6 address is
            // added here.
            IpSa = new Ipv6Address();
        }


        /// <summary>
        /// Creates an instance of FlUtilSourceIpv6 by setting all properties
        /// </summary>
        /// <param name="macSa"></param>
        /// <param name="ipSa"></param>
        /// <param name="tags"></param>
        public FlUtilSourceIpv6(MacAddress macSa, Ipv6Address ipSa, params FlEthVlan[] tags)
            : base(macSa, tags)
        {
            IpSa = ipSa;
        }


        /// <summary>
        /// Gets a string containing all properties including the VLAN tags
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The IPv6 address is added after the MAC and tags with the same separator.
            return base.ToString() + " <> " + IpSa.ToString();
        }
    }
}
