/*
 * IPv6 layer made of a fixed header and an ordered list of extension headers. Unpack reads the
 * header, then keeps reading extension headers while the next-type of the last one (FinalType)
 * names an extension type. The chain therefore stops at the first upper-layer protocol, and
 * FinalType tells callers which protocol follows it. FillDynamicFields sets the payload length to
 * the extension headers' packed size plus the lengths of the layers passed in.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace FrameLib
{
    [TypeDescriptionProvider(typeof(Utilities.CustomTypeDescriptionProvider))]
    public class FlLayerIpv6 : FlLayer
    {
        #region Properties

        public FlIpv6Header Header { get; private set; }

        public ushort ExtensionHeaderLength
        {
            get
            {
                ushort l = 0;
                foreach (FlIpv6ExtHdr a in ExtHdrs)
                {
                    // Each Length call packs the header into a temporary buffer to measure it.
                    l = (ushort)(l + (ushort)a.Length());
                }
                return l;
            }
        }

        public IpProtocol FinalType
        {
            get
            {
                if (ExtHdrs.Count == 0)
                {
                    return Header.NextType;
                }
                else
                {
                    return ExtHdrs[ExtHdrs.Count - 1].NextType;
                }
            }
        }

        [Editor(typeof(Utilities.CustomUiTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public List<FlIpv6ExtHdr> ExtHdrs { get; private set; }

        #endregion

        #region Methods

        public void FillDynamicFields(params FlLayer[] payload)
        {
            // Reset first so repeated calls do not accumulate; one 8-byte extension header and a
            // 20-byte payload give 28.
            Header.PayloadLength = 0;
            Header.PayloadLength = (ushort)(Header.PayloadLength + ExtensionHeaderLength);
            foreach (FlLayer pay in payload)
                Header.PayloadLength = (ushort)(Header.PayloadLength + (ushort)pay.GetLength());
        }

        #endregion

        #region Constructor

        public FlLayerIpv6()
        {
            Header = new FlIpv6Header();
            ExtHdrs = new List<FlIpv6ExtHdr>();
        }

        public FlLayerIpv6(BinaryReader b) : this()
        {
            Unpack(b);
        }

        #endregion

        #region Pack/Unpack

        public override void Pack(BinaryWriter b)
        {
            Header.Pack(b);
            foreach (FlIpv6ExtHdr hdr in ExtHdrs)
                hdr.Pack(b);
        }

        //may not have any ext heads (next type is not ext head)
        bool IsExtHdr(IpProtocol type)
        {
            // Casts the protocol number straight to the extension-header enum, so the match
            // depends on the two enums sharing numeric values.
            FlIpv6ExtHdrType g = (FlIpv6ExtHdrType)type;
            switch (g)
            {
                case FlIpv6ExtHdrType.HopByHop:
                case FlIpv6ExtHdrType.RoutingHeader:
                case FlIpv6ExtHdrType.FragmentHeader:
                case FlIpv6ExtHdrType.AuthHeader:
                case FlIpv6ExtHdrType.SecurityHeader:
                case FlIpv6ExtHdrType.DestinationOptions:
                case FlIpv6ExtHdrType.MobilityHeader:
                    {
                        return true;
                    }
                default:
                    {
                        return false;
                    }
            }
        }

        public override void Unpack(BinaryReader b)
        {
            // Clearing first lets FinalType fall back to the fixed header's next type when the
            // object is reused.
            ExtHdrs.Clear();
            Header.Unpack(b);

            while (IsExtHdr(FinalType))
            {
                // Each added header changes FinalType, which moves the loop on; auth, security and
                // mobility types make GetFlIpv6ExtHdr throw.
                ExtHdrs.Add(FlIpv6ExtHdr.GetFlIpv6ExtHdr(b, (FlIpv6ExtHdrType)FinalType));
            }
        }

        #endregion
    }
}
