/*
 * Holds the RSTP status block that TkOnuRstpStatus carries in its param field. It has the same
 * fields in the same order as the response part of TkOnuRstpStatusLegacy. Here each field is
 * flagged BothRequestAndResponse, because the validity checker reports any field of a nested class
 * that has a different setting.
 */
using MeldeRo;
using AutoPacker;

namespace VelvaLin.Rstp
{
    [Comment("RSTP status parameters")]
    public class TkOnuRstpStatusParam : TkAutoConstruct
    {
        // parameters
        [MessageField(PackAttributes.BothRequestAndResponse)] [Comment("Time since topology change (x 10ms)")]
        public uint timeSinceTopologyChange;

        [MessageField(PackAttributes.BothRequestAndResponse)] [Comment("Topology changes since last reset")]
        public uint topologyChangesSinceLastReset;

        /// <summary>
        /// Unsigned 64 bits; a signed long here would be reported as a type that cannot be packed.
        /// </summary>
        [MessageField(PackAttributes.BothRequestAndResponse)] [Comment("Designated root ID (priority + MAC address)")]
        public ulong designatedRootId;

        [MessageField(PackAttributes.BothRequestAndResponse)] [Comment("Root cost")]
        public ushort rootCost;

        [MessageField(PackAttributes.BothRequestAndResponse)] [Comment("Root port number")]
        public ushort rootPortNumber;

        [MessageField(PackAttributes.BothRequestAndResponse)] [Comment("Maximum age (x 10ms)")]
        public ushort maxAge;

        [MessageField(PackAttributes.BothRequestAndResponse)] [Comment("Hello time (x 10ms)")]
        public ushort helloTime;

        [MessageField(PackAttributes.BothRequestAndResponse)] [Comment("Forward delay (x 10ms)")]
        public ushort forwardDelay;

        [MessageField(PackAttributes.BothRequestAndResponse)] [Comment("Hold time")]
        public ushort holdTime;

        /// <summary>
        /// The count list's first generic argument, TkOnuRstpStatusPort, is the element type the
        /// checker recurses into.
        /// </summary>
        [MessageField(PackAttributes.BothRequestAndResponse)] [Comment("Port information")]
        public readonly TkCountListU8<TkOnuRstpStatusPort> ports;
    }
}
