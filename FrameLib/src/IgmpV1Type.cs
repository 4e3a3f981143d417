namespace FrameLib
{
    //http://www.networksorcery.com/enp/protocol/icmp/msg2.htm

    /// <summary>
    /// Type codes for IGMPv1
    /// </summary>
    public enum IgmpV1Type : byte
    {
        /// <summary>
        /// The byte base type matches the one-byte message type field.
        /// </summary>
        Query = 1,
        Report = 2,
        Dvmrp = 3
    };
}
