namespace FrameLib
{
    public class FlLayerIcmpV6DataEchoRequest : FlLayerIcmpV6DataEcho
    {
        #region Constructors

        public FlLayerIcmpV6DataEchoRequest() : this(0, 0)
        {
        }

        public FlLayerIcmpV6DataEchoRequest(ushort newId, ushort seqNum)
        {
            // Echo request always uses code 0; the id and sequence number default to 0.
            Type = FlIcmpV6MessageType.EchoRequest;
            Code = 0;
            Identifier = newId;
            SequenceNumber = seqNum;
        }

        /// <summary>
        /// The IPv6 layer is passed in, since the ICMPv6 unpack may need it for the upper-layer
        /// data.
        /// </summary>
        public FlLayerIcmpV6DataEchoRequest(System.IO.BinaryReader b, FlLayerIpv6 ipv6)
            : this()
        {
            Unpack(b, ipv6);
        }

        #endregion Constructors
    }
}
