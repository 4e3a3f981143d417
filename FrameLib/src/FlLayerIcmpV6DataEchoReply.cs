namespace FrameLib
{
    using System;
    using System.IO;

    public class FlLayerIcmpV6DataEchoReply : FlLayerIcmpV6DataEcho
    {
        /// <summary>
        /// Sets the echo reply type and code 0; the data still comes from the echo default.
        /// </summary>
        public FlLayerIcmpV6DataEchoReply()
        {
            this.Type = FlIcmpV6MessageType.EchoReply;
            this.Code = 0;
        }

        public FlLayerIcmpV6DataEchoReply(BinaryReader b, FlLayerIpv6 ipv6) : this()
        {
            // Parsing needs the IPv6 layer because the data length comes from its payload length.
            this.Unpack(b, ipv6);
        }

        public FlLayerIcmpV6DataEchoReply(UInt16 newId, UInt16 seqNum): this()
        {
            this.Identifier = newId;
            this.SequenceNumber = seqNum;
        }
    }
}
