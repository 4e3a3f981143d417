namespace FrameLib
{
    //http://www.networksorcery.com/enp/protocol/pppoed.htm

    /// <summary>
    /// Type values for PPPoE frames
    /// </summary>
    public enum PppoeType : byte
    {
        /// <summary>
        /// Only type 1 is named for this frame format.
        /// </summary>
        T1 = 1
    }
}
