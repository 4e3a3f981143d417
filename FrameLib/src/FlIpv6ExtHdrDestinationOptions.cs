/*
 * Models an IPv6 Destination Options extension header as the base header fields followed by a list
 * of options. Unpack works out how many option bytes follow from the header length and reads
 * options until that many are used. Pack writes the base fields and then every option in list
 * order.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using Utilities;

namespace FrameLib
{
    #region Doc

    /*
    Destination Options header is used to carry optional information that needs
    to be examined only by a packet's destination node(s).
    
              0                   1                   2                   3
              0 1 2 3 4 5 6 7 8 9 0 1 2 3 4 5 6 7 8 9 0 1 2 3 4 5 6 7 8 9 0 1
             +-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+
             |  Next Header  |  Hdr Ext Len  |                               |
             +-+-+-+-+-+-+-+-+               +
             |                                                               |
             .                                                               .
             .                            Options                            .
             .                                                               .
             |                                                               |
             +                               +-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+
             |                               |
             +-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+
     */

    #endregion

    [TypeDescriptionProvider(typeof (CustomTypeDescriptionProvider))]
    public class FlIpv6ExtHdrDestinationOptions : FlIpv6ExtHdr
    {
        /// <summary>
        /// constructor
        /// </summary>
        public FlIpv6ExtHdrDestinationOptions()
        {
            Options = new List<FlIpv6ExtHdrOption>();
            // Sets NextType to the Destination Options protocol value, which identifies this
            // header's kind.
            NextType = IpProtocol.Ipv6DestinationOptions;
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="b"></param>
        public FlIpv6ExtHdrDestinationOptions(BinaryReader b)
            : this()
        {
            Unpack(b);
        }

        /// <summary>
        /// Options to be examined at destination
        /// </summary>
        [Editor(typeof (CustomCollectionEditor), typeof (UITypeEditor))]
        public List<FlIpv6ExtHdrOption> Options { get; private set; }

        #region Overrides

        /// <summary>
        /// Pack
        /// </summary>
        /// <param name="b"></param>
        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            foreach (FlIpv6ExtHdrOption option in Options)
            {
                option.Pack(b);
            }
        }

        /// <summary>
        /// Unpack
        /// </summary>
        /// <param name="b"></param>
        public override void Unpack(BinaryReader b)
        {
            // Clearing first means unpacking into an object that is already filled replaces its
            // options instead of appending to them.
            Options.Clear();
            base.Unpack(b);
            // Hdr Ext Len counts 8-octet units not including the first 8 octets, and the two bytes
            // before the options are read by base.Unpack. That leaves HdrLength*8 + 6 option
            // bytes: 6 for HdrLength 0, and 14 for HdrLength 1.
            int length = HdrLength*8 + 6;
            // Each option's full length is subtracted as it is read. The loop ends once the total
            // reaches zero or goes below it, so an option that runs past the computed total is
            // still kept.
            while (length > 0)
            {
                FlIpv6ExtHdrOption option = FlIpv6ExtHdrOption.GetFlIpv6ExtHdrOption(b);
                length -= option.GetLength();
                Options.Add(option);
            }
        }

        #endregion //Overrides
    }
}
