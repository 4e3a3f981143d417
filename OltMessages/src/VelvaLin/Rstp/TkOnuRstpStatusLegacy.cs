/*
 * Declares the older RSTP status query, ID 196, addressed by ONU MAC address instead of a tagged
 * label. The onuMac field is packed both ways, and every spanning-tree field after it is flagged
 * ResponseOnly. Its fields match TkOnuRstpStatusParam in name, type and order.
 */
using MeldeRo;
using AutoPacker;

namespace VelvaLin.Rstp
{
    /// <summary>
    /// The single request classifier passes the validity checker's autonomous-ID rule because 196
    /// is below 0x8000.
    /// </summary>
    [TkMessageClassifier(196, MessageTypes.MassMgmtRequest)]
    [Comment("Get ONU RSTP status -- legacy/deprecated version")]
    public class TkOnuRstpStatusLegacy : TkMessage
    {
        [MessageField(PackAttributes.BothRequestAndResponse | PackAttributes.AssocIdFieldByQuickRef)]
        [Comment("Target ONU MAC address")] public TkMacAddr onuMac;

        /// <summary>
        /// Counted in 10 ms ticks, so a value of 250 means 2.5 seconds; maxAge, helloTime and
        /// forwardDelay use the same unit.
        /// </summary>
        [MessageField(PackAttributes.ResponseOnly)] [Comment("Time since topology change (x 10ms)")]
        public uint timeSinceTopologyChange;

        [MessageField(PackAttributes.ResponseOnly)] [Comment("Topology changes since last reset")]
        public uint topologyChangesSinceLastReset;

        /// <summary>
        /// A 64-bit unsigned field; the validity checker rejects long but accepts ulong.
        /// </summary>
        [MessageField(PackAttributes.ResponseOnly)] [Comment("Designated root ID (priority + MAC address)")]
        public ulong designatedRootId;

        [MessageField(PackAttributes.ResponseOnly)] [Comment("Root cost")]
        public ushort rootCost;

        [MessageField(PackAttributes.ResponseOnly)] [Comment("Root port number")]
        public ushort rootPortNumber;

        [MessageField(PackAttributes.ResponseOnly)] [Comment("Maximum age (x 10ms)")]
        public ushort maxAge;

        [MessageField(PackAttributes.ResponseOnly)] [Comment("Hello time (x 10ms)")]
        public ushort helloTime;

        [MessageField(PackAttributes.ResponseOnly)] [Comment("Forward delay (x 10ms)")]
        public ushort forwardDelay;

        [MessageField(PackAttributes.ResponseOnly)] [Comment("Hold time")]
        public ushort holdTime;

        /// <summary>
        /// The checker unwraps this list and checks TkOnuRstpStatusPort as a nested class.
        /// </summary>
        [MessageField(PackAttributes.ResponseOnly)] [Comment("Port information")]
        public readonly TkCountListU8<TkOnuRstpStatusPort> ports;

    }
}
