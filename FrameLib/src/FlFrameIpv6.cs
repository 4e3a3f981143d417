/*
 * Parses and serialises an IPv6 frame: an IPv6 header layer followed by at most one payload frame,
 * chosen from the header's final protocol type. Unpack reads the header, then hands a sub-reader
 * covering the payload bytes to an MLDv1, MLDv2, ICMPv6, UDP or TkIpPayload frame. The typed
 * payload properties are views of one shared Payload slot. Pack writes the header and then the
 * payload. FillDynamicFields updates the payload before the header, because the header's computed
 * values are derived from the payloads passed to it.
 */
using System;
using System.ComponentModel;
using System.IO;
using Utilities;

namespace FrameLib
{
    #region Doc

    /*
      IPv6 Header Format
    
     0                   1                   2                   3
     0 1 2 3 4 5 6 7 8 9 0 1 2 3 4 5 6 7 8 9 0 1 2 3 4 5 6 7 8 9 0 1
    +-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+
    |Version| Traffic Class |           Flow Label                  |
    +-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+
    |         Payload Length        |  Next Header  |   Hop Limit   |
    +-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+
    |                                                               |
    +                                                               +
    |                                                               |
    +                         Source Address                        +
    |                                                               |
    +                                                               +
    |                                                               |
    +-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+
    |                                                               |
    +                                                               +
    |                                                               |
    +                      Destination Address                      +
    |                                                               |
    +                                                               +
    |                                                               |
    +-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+-+
    * */

    #endregion

    [TypeDescriptionProvider(typeof (CustomTypeDescriptionProvider))]
    public class FlFrameIpv6 : FlFrameBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public FlFrameIpv6()
        {
            // The BinaryReader constructor chains here first, because Unpack fills this layer in
            // place rather than creating one.
            layer = new FlLayerIpv6();
        }

        /// <summary>
        /// Constructor from IPv6 Layer
        /// </summary>
        public FlFrameIpv6(FlLayerIpv6 ipv6)
        {
            layer = ipv6;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="b"></param>
        public FlFrameIpv6(BinaryReader b)
            : this()
        {
            Unpack(b);
        }

        #region Ipv6

        /// <summary>
        /// Ipv6 member
        /// </summary>
        public FlLayerIpv6 Ipv6
        {
            get { return layer as FlLayerIpv6; }
        }

        #endregion

        #region MldV1

        /// <summary>
        /// MldV1
        /// </summary>
        public FlFrameMldV1 MldV1
        {
            // MldV1, MldV2, IcmpV6, TkIpPayload and Udp all read and write the single Payload
            // slot. Setting any one replaces whatever payload was there, and each getter returns
            // null unless the payload is of that type.
            get { return Payload as FlFrameMldV1; }
            set { Payload = value; }
        }

        #endregion

        #region MldV2

        /// <summary>
        /// MldV2
        /// </summary>
        public FlFrameMldV2 MldV2
        {
            get { return Payload as FlFrameMldV2; }
            set { Payload = value; }
        }

        #endregion

        #region IcmpV6

        /// <summary>
        /// IcmpV6
        /// </summary>
        public FlFrameIcmpV6 IcmpV6
        {
            get { return Payload as FlFrameIcmpV6; }
            set { Payload = value; }
        }

        #endregion

        #region TkIpPayload

        /// <summary>
        /// TkIpPayload
        /// </summary>
        public FlFrameTkIpPayload TkIpPayload
        {
            get { return Payload as FlFrameTkIpPayload; }
            set { Payload = value; }
        }

        #endregion

        #region Udp

        /// <summary>
        /// Udp
        /// </summary>
        public FlFrameUdp Udp
        {
            get { return Payload as FlFrameUdp; }
            set { Payload = value; }
        }

        #endregion

        #region Overrides

        internal override void Pack(BinaryWriter b)
        {
            Ipv6.Pack(b);
            if (Payload != null)
            {
                Payload.Pack(b);
            }
        }

        internal override void Unpack(BinaryReader b)
        {
            Ipv6.Unpack(b);
            // The position just past the IPv6 header is saved so that a failed payload parse can
            // rewind b to it.
            SavePosition(b);
            try
            {
                // Payload Length in the header also counts the extension headers, so those are
                // subtracted to leave only the upper-layer bytes. For example, a Payload Length of
                // 32 with 8 bytes of extension headers gives 24.
                int length = Ipv6.Header.PayloadLength - Ipv6.ExtensionHeaderLength;
                // The payload parsers read only through this sub-reader built from b and length,
                // never from b directly.
                BinaryReader subReader = CreateSubStream(b, length);
                switch (Ipv6.FinalType)
                {
                    case IpProtocol.IcmpV6:
                        // The first byte is peeked as the ICMPv6 type and the position is stepped
                        // back, so the chosen parser still reads the type itself.
                        byte type = subReader.ReadByte();
                        subReader.BaseStream.Position -= 1;
                        // ICMPv6 types 130, 131, 132 and 143 are the multicast listener messages.
                        // Any other type is parsed as a general ICMPv6 frame, which also receives
                        // the IPv6 layer.
                        if (type == 130 || type == 131 || type == 132 || type == 143)
                        {
                            // A 24-byte body is parsed as MLDv1 and any other length as MLDv2.
                            // With the 32 − 8 example above, a type 130 message goes to
                            // FlFrameMldV1.
                            if (length == 24)
                            {
                                MldV1 = new FlFrameMldV1(subReader);
                            }
                            else
                            {
                                MldV2 = new FlFrameMldV2(subReader);
                            }
                        }
                        else
                        {
                            IcmpV6 = new FlFrameIcmpV6(subReader, Ipv6);
                        }
                        break;
                    case IpProtocol.Udp:
                        Udp = new FlFrameUdp(subReader);
                        break;
                    case IpProtocol.TkIpPayload:
                        TkIpPayload = new FlFrameTkIpPayload(subReader);
                        break;
                }
                // Steps b back by the bytes the sub-reader left unread, so b's position reflects
                // how far the payload parser actually read. A protocol with no matching case
                // leaves the whole sub-stream unread.
                b.BaseStream.Position -= (subReader.BaseStream.Length - subReader.BaseStream.Position);
            }
            catch (IOException)
            {
                // If a payload parser throws an IOException or ApplicationException, the Payload
                // assignment does not happen and b is rewound to the position saved after the
                // header. Other exception types propagate to the caller.
                ReloadPosition(b);
            }
            catch (ApplicationException)
            {
                ReloadPosition(b);
            }
        }

        public override string ToString()
        {
            string payload = Payload == null ? "" : Payload.ToString();

            return Ipv6.ToString() + "\n" + payload;
        }

        /// <summary>
        /// This generates and sets dynamic variables
        /// </summary>
        public override void FillDynamicFields()
        {
            // The payload's dynamic fields are filled first so that GetPayloads hands the IPv6
            // layer their final values.
            if (Payload != null)
            {
                Payload.FillDynamicFields();
            }
            Ipv6.FillDynamicFields(GetPayloads());
        }

        #endregion //Overrides
    }
}
