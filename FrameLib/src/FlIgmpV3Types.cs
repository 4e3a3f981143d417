namespace FrameLib
{
    //http://www.networksorcery.com/enp/protocol/icmp/msg2.htm

    /// <summary>
    /// Type codes for IGMPv3
    /// </summary>
    public enum FlIgmpV3Types : byte
    {
        Query = 0x11,
        /// <summary>
        /// Report 0x22 differs from the IGMPv2 report 0x16, while the query value is shared.
        /// </summary>
        Report = 0x22
    };
}
