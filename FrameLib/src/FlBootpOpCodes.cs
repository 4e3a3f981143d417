namespace FrameLib
{
    /// <summary>
    /// Possible values for the OpCode (first) field of a BOOTP packet
    /// </summary>
    public enum FlBootpOpCodes : byte
    {
        /// <summary>
        /// 1 is sent by a client and 2 by a server.
        /// </summary>
        BootRequest = 0x01,
        BootReply = 0x02
    }
}
