namespace FrameLib
{
    //http://www.networksorcery.com/enp/protocol/pppoed.htm

    /// <summary>
    /// Version values for PPPoE frames
    /// </summary>
    public enum PppoeVersion : byte
    {
        /// <summary>
        /// Only version 1 is named for this frame format.
        /// </summary>
        V1 = 1
    }
}
