/*
 * Hop-by-hop extension header: the shared next-type and length bytes followed by a list of
 * options. Packing writes the base bytes and then each option. Unpacking reads the base bytes,
 * then reads options until the byte count given by the length field is used up.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace FrameLib
{
    [TypeDescriptionProvider(typeof(Utilities.CustomTypeDescriptionProvider))]
    public class FlIpv6ExtHdrHopByHop : FlIpv6ExtHdr
    {
        #region Properties

        //dynamic header length = given as multiple of 8 bytes not counting firt 8
        //think of as 8 for first 8 bytes of this = 2 32 bit words + 8*(lengthOfHdr) more bytes 
        [Editor(typeof(Utilities.CustomCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public List<FlIpv6ExtHdrOption> Options { get; private set; }

        #endregion

        #region Constructor

        public FlIpv6ExtHdrHopByHop()
            : base()
        {
            Options = new List<FlIpv6ExtHdrOption>();
            base.NextType = IpProtocol.Ipv6HopByHop;
        }

        public FlIpv6ExtHdrHopByHop(BinaryReader b) : this()
        {
            Unpack(b);
        }
        #endregion

        #region Pack/Unpack

        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            foreach (FlIpv6ExtHdrOption opt in Options)
                opt.Pack(b);
        }

        public override void Unpack(BinaryReader b)
        {
            Options.Clear();

            base.Unpack(b);
            // The header spans (HdrLength + 1) × 8 bytes and two of them are already read, so
            // HdrLength 0 leaves 6 option bytes and HdrLength 1 leaves 14.
            int optLength = base.HdrLength * 8 + 6;
            while (optLength > 0)
            {
                FlIpv6ExtHdrOption newOption = FlIpv6ExtHdrOption.GetFlIpv6ExtHdrOption(b);
                // An option length of zero or less would keep the countdown from ever reaching
                // zero, so it is rejected.
                if (newOption.GetLength() <= 0)
                    throw new FrameLibException("Invalid hop-by-hop option length " + newOption.GetLength());
                optLength -= newOption.GetLength();
                Options.Add(newOption);
            }
        }

        #endregion
    }
}
