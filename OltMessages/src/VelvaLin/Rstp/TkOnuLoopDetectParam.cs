/*
 * Groups the loop-detect settings held by TkOnuLoopDetect: an enable flag, two byte-sized timings
 * in seconds and three capability flags. Every field is BothRequestAndResponse, which is the only
 * setting CheckNonMessageClass in the validity checker accepts for fields of a nested class.
 */
using MeldeRo;
using AutoPacker;

namespace VelvaLin.Rstp
{
    [Comment("ONU loop detect parameters")]
    public class TkOnuLoopDetectParam : TkAutoConstruct
    {
        [MessageField(PackAttributes.BothRequestAndResponse)] [Comment("Whether or not the loop detect feature is enabled")]
        public bool enabled;

        /// <summary>
        /// Stored as a byte, so interval and blockTime each range from 0 to 255 seconds.
        /// </summary>
        [MessageField(PackAttributes.BothRequestAndResponse)]
        [Comment("The sending interval of hello packets in seconds")]
        public byte interval;

        [MessageField(PackAttributes.BothRequestAndResponse)] [Comment("The block time of looped ports in seconds")]
        public byte blockTime;

        [MessageField(PackAttributes.BothRequestAndResponse)] [Comment("Velbenex parameter -- block capable")]
        public bool blockCapable;

        [MessageField(PackAttributes.BothRequestAndResponse)] [Comment("Velbenex parameter -- send capable")]
        public bool sendCapable;

        [MessageField(PackAttributes.BothRequestAndResponse)] [Comment("Velbenex parameter -- OLT MAC capable")]
        public bool oltMacCapable;
    }
}
