namespace FrameLib
{
    //http://www.networksorcery.com/enp/protocol/ip/option003.htm

    /// <summary>
    /// Type codes for Ipv4 Options
    /// </summary>
    public enum Ipv4OptionNumber : byte
    {
        /// <summary>
        /// End of list and no-operation are single-byte options with no length field.
        /// </summary>
        EndOfList= 0,
        NoOperation = 1,
        RouterAlert = 20
        , EndOfOptionList = EndOfList
    };
}
