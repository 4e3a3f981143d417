namespace FrameLib
{
    /// <summary>
    /// Possible values for the Arp OP Code field
    /// </summary>
    public enum FlArpOpCodes : ushort
    {
        /// <summary>
        /// Request an ip address for the given MAC address
        /// </summary>
        ArpRequest = 0x0001,

        /// <summary>
        /// Target of the request responds with its ip address
        /// </summary>
        ArpReply = 0x0002,
    }
}
