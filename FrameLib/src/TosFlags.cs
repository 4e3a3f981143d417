using System;

namespace FrameLib
{
    //http://www.networksorcery.com/enp/protocol/ip/tos.htm

    /// <summary>
    /// Flag options for Ipv4 frames, indicating special considerations to be used by the router
    /// </summary>
    [Flags]
    public enum TosFlags : byte
    {
        /// <summary>
        /// None is zero so that an empty set of flags formats as None.
        /// </summary>
        None            = 0x00,
        /// <summary>
        /// Each flag is a distinct bit, so they combine; LowDelay with HighReliability gives 0x14.
        /// </summary>
        LowDelay        = 0x10,
        HighThroughput  = 0x08,
        HighReliability = 0x04,
        MinimizeCost    = 0x02,
    };
}
