/*
 * Defines byte codes that choose where a loopback is applied, which direction traffic is looped
 * and what payload pattern is sent, plus a flag word of loopback options.
 */
using System;

namespace VelvaLin.Loopback
{
    [Comment("Loopback locations")]
    public enum TkLoopbackLocation : byte
    {
        [Comment("MAC level")]
        Mac = 1,

        [Comment("PHY level")]
        Phy = 2,
    }

    /// <summary>
    /// Values start at 1, so a zero byte matches no named direction.
    /// </summary>
    [Comment("Possible loopback traffic directions")]
    public enum TkLoopbackDirection : byte
    {
        [Comment("From downstream to upstream")]
        UpstreamToDownstream = 1,

        [Comment("From upstream to downstream")]
        DownstreamToUpstream = 2,

        [Comment("From the cross-chip NNI to this one")]
        CrossNni = 3,
    }

    /// <summary>
    /// Payload codes start at 0, unlike the location and direction codes, which start at 1.
    /// </summary>
    [Comment("Types of loopback payload")]
    public enum TkLoopbackPayloadType : byte
    {
        [Comment("Incrementing")]
        Incrementing = 0,

        [Comment("Random")]
        Random = 1,

        [Comment("All 1s (all Fs)")]
        AllOnes = 2,

        [Comment("All 0s")]
        AllZeroes = 3,
    }

    /// <summary>
    /// Because None is zero, HasFlag(None) returns true for every value; only RestoreDynamicMacs
    /// carries information.
    /// </summary>
    [Flags]
    [Comment("Loopback option bits")]
    public enum TkLoopbackOption : ushort
    {
        [Comment("No options")]
        None = 0x0000,
        
        [Comment("Restore dynamically learned MAC addresses when finished")]
        RestoreDynamicMacs = 0x0001,
    }
}
