using System.ComponentModel;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Class containing Mac address, IPv4 address, and optional VLAN tags as a source parameter
    /// </summary>
    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public class FlUtilSourceIpv4 : FlUtilSource
    {
        /// <summary>
        /// Gets/sets the IP address
        /// </summary>
        public IpAddress IpSa { get; set; }


        /// <summary>
        /// Creates an instance of FlUtilSourceIpv4 by setting all properties to their default values
        /// </summary>
        public FlUtilSourceIpv4()
            : base()
        {
            IpSa = new IpAddress();
        }


        /// <summary>
        /// Creates an instance of FlUtilSourceIpv4 by setting all properties
        /// </summary>
        public FlUtilSourceIpv4(MacAddress macSa, IpAddress ipSa, params FlEthVlan[] tags)
            : base(macSa, tags)
        {
            IpSa = ipSa;
        }


        /// <summary>
        /// Gets a string containing all properties including the VLAN tags
        /// </summary>
        public override string ToString()
        {
            return base.ToString() + " <> " + IpSa.ToString();
        }
    }
}
