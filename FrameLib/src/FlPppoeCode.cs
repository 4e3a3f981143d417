namespace FrameLib
{
    //http://www.networksorcery.com/enp/protocol/pppoed.htm

    /// <summary>
    /// Code types for PPPoE frames
    /// </summary>
    public enum FlPppoeCode : byte
    {
        Padi    = 0x09,
        Pado    = 0x07,
        Padr    = 0x19,
        Pads    = 0x65,
        Padt    = 0xa7,
        /// <summary>
        /// Session frames use code zero; the other codes belong to discovery frames.
        /// </summary>
        Session = 0x00
    }
}
