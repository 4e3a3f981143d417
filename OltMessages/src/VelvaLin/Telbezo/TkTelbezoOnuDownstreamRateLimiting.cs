/*
 * Declares the get (0x10c) and set (0x10d) message for downstream rate limiting on one TELBEZO ONU
 * port: an enable flag plus committed and peak rates.
 */
using MeldeRo;
using AutoPacker;

namespace VelvaLin.Telbezo
{
    /// <summary>
    /// Get/set downstrem rate limitings
    /// </summary>
    [TkMessageClassifier(0x10c, MessageTypes.GetMessageBits)]
    [TkMessageClassifier(0x10d, MessageTypes.SetMessageBits)]
    [Comment("Set TELBEZO ONU fast leave control")]
    public class TkTelbezoOnuDownstreamRateLimiting : TkMessage
    {
        [MessageField(PackAttributes.LocationLabel)]
        [Comment("Target ONU port")]
        public TkTelbezoOnuPortLabel targetPort;

        [MessageField(PackAttributes.AlwaysInclude)]
        [Comment("Whether or not downstream rate limiting is enabled on this port")]
        public bool enabled;

        /// <summary>
        /// Both cir and pir are in Kbps, so a 10 Mbps committed rate is cir = 10000.
        /// </summary>
        [MessageField(PackAttributes.AlwaysInclude)]
        [Comment("The committed information rate for this port in Kbps")]
        public TkU24 cir;

        [MessageField(PackAttributes.AlwaysInclude)]
        [Comment("The peak information rate for this port in Kbps")]
        public TkU24 pir;
    }
}
