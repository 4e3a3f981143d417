/*
 * Builds an IPv6 Pad1 option, with the type preset and, optionally, its fields read from a stream.
 */
using System;
using System.IO;
using System.Net.NetworkInformation;

namespace FrameLib {
    public class FlIpv6ExtHdrOptionPad1 : FlIpv6ExtHdrOption {
        public FlIpv6ExtHdrOptionPad1() {
            Type = FlIpv6ExtHdrOptionType.Pad1;
        }

        /// <summary>
        /// Chains to the parameterless constructor, so Type is set before Unpack reads the stream.
        /// </summary>
        public FlIpv6ExtHdrOptionPad1(BinaryReader b)
            : this() {
            Unpack(b);
        }
    }
}
