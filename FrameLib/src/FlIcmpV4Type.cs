namespace FrameLib
{
    //http://www.networksorcery.com/enp/protocol/icmp.htm

    /// <summary>
    /// Type codes for ICMPv4
    /// </summary>
    public enum FlIcmpV4Type : byte
    {
        Echo = 8,
        /// <summary>
        /// Echo reply is type zero, so a zeroed type byte reads as EchoReply.
        /// </summary>
        EchoReply = 0
    };
}
