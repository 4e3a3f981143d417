namespace FrameLib
{
    //http://www.networksorcery.com/enp/protocol/ppp.htm

    /// <summary>
    /// Well known PPP protocols
    /// </summary>
    public enum FlPppProtocol : ushort
    {
        Ipv4            = 0x0021, //http://www.networksorcery.com/enp/protocol/ppp/ipv4.htm
        PPP             = 0xc021,
        /// <summary>
        /// Value written into the PPP protocol field to carry toolkit protocols inside a PPP frame.
        /// </summary>
        TkPppPayload    = 0xd00d    //"Toolkit PPP Vendor-specific Payload", used for embedding Toolkit protocols
    }
}
