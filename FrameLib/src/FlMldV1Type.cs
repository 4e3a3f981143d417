namespace FrameLib
{
    //http://www.networksorcery.com/enp/protocol/icmpv6/mcastlistenerdone.htm

    /// <summary>
    /// Type codes for MLDv1
    /// </summary>
    public enum FlMldV1Type : byte
    {
        /// <summary>
        /// Query 130 is also the MLDv2 query type, so the type byte alone does not tell the
        /// versions apart.
        /// </summary>
        Query = 130,
        Report = 131,
        Done = 132
    };
}
