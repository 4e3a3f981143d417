using System;
using System.ComponentModel;
using System.IO;
using Utilities;

namespace FrameLib
{
    #region Doc

    /*
      ICMPv6 message: type, code and checksum, then the body of the message type.

      0                   1                   2                   3
      0 1 2 3 4 5 6 7 8 9 0 1 2 3 4 5 6 7 8 9 0 1 2 3 4 5 6 7 8 9 0 1
      +-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+
      |     Type      |     Code      |          Checksum             |
      +-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+
      |                         Message Body                          |
      +-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+
     */

    #endregion

    /// <summary>
    /// Base of the ICMPv6 message bodies. The checksum covers the IPv6 pseudo-header and the whole
    /// message.
    /// </summary>
    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public abstract class FlLayerIcmpV6DataBase
    {
        /// <summary>
        /// Bytes of type, code and checksum.
        /// </summary>
        protected UInt16 baseLength = 4;

        public FlIcmpV6MessageType Type { get; set; }

        public byte Code { get; set; }

        public UInt16 Checksum { get; set; }

        public virtual void Pack(BinaryWriter b)
        {
            b.Write((byte)Type);
            b.Write(Code);
            b.Write(Checksum);
        }

        public virtual void Unpack(BinaryReader b)
        {
            Type = (FlIcmpV6MessageType)b.ReadByte();
            Code = b.ReadByte();
            Checksum = b.ReadUInt16();
        }

        /// <summary>
        /// Fills the checksum; the IPv6 layer gives the addresses of the pseudo-header.
        /// </summary>
        public abstract void FillDynamicFields(FlLayerIpv6 ipv6);

        /// <summary>
        /// Calculates and stores the checksum.
        /// </summary>
        public abstract UInt16 CalculateChecksum(FlLayerIpv6 ipv6);

        /// <summary>
        /// Length of the whole ICMPv6 message in bytes.
        /// </summary>
        protected abstract UInt16 GetLayerLength();

        /// <summary>
        /// True for the neighbour discovery options that FlIcmpV6NdOptionBase.UnpackOption parses
        /// (source and target link-layer address, prefix information). Any other option cannot
        /// be skipped by the option loop, so it ends the parse with a FrameLibException.
        /// </summary>
        protected bool IsNdOption(FlIcmpV6NdOptionType t)
        {
            switch (t)
            {
                case FlIcmpV6NdOptionType.SourceLinkLayerAddr:
                case FlIcmpV6NdOptionType.TargetLinkLayerAddr:
                case FlIcmpV6NdOptionType.PrefixInfo:
                    return true;
                default:
                    throw new FrameLibException("Unsupported neighbor discovery option " + t);
            }
        }

        /// <summary>
        /// Writes the IPv6 pseudo-header (RFC 2460 section 8.1): source, destination, the 32-bit
        /// upper-layer length, three zero bytes and next header 58.
        /// </summary>
        protected void PackPseudoHeader(FlLayerIpv6 ipv6, BinaryWriter b)
        {
            ipv6.Header.Source.Pack(b);
            ipv6.Header.Destination.Pack(b);
            b.Write((UInt32)GetLayerLength());
            b.Write(new byte[3]);
            b.Write((byte)IpProtocol.IcmpV6);
        }
    }
}
