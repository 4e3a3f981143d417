/*
 * Declares the RSTP message layouts for OLT pass-through ports and ONU bridges. The classes hold
 * no logic, only fields annotated with MessageField flags, and message classes tagged with message
 * IDs and message types. TkOltPortRstpConfig uses one layout for both its set/notify and
 * get/response IDs. TkOltPortRstpStats splits its fields between a get-flagged reset switch and a
 * response-flagged statistics body. TkOnuRstpControl embeds a counted list of TkOnuRstpControlPort
 * records, and TkOnuRstpStatusPort is a separate per-port status record.
 */
using System;
using AutoPacker;
using VelvaLin.Orphan;
using MeldeRo;
using System.Windows.Forms;
using VelvaLin.Statistics;


namespace VelvaLin.Rstp
{
    /// <summary>
    /// Two classifiers bind two message IDs to this one class: the pass-through ID for set and
    /// notify, and the pass-through get ID for get and response. A change to either field therefore
    /// alters the layout of both.
    /// </summary>
    [TkMessageClassifier(MsgType.TkMsgOltPortPassThrough, MessageTypes.Set | MessageTypes.Notify)]
    [Comment("OLT port RSTP pass-through configuration")]
    [TkMessageClassifier(MsgType.TkMsgOltPortPassThroughGet, MessageTypes.Get | MessageTypes.Response)]
    public class TkOltPortRstpConfig : TkMessage
    {
        [MessageField(PackAttributes.RequiredFields | PackAttributes.WantTlv), Comment("Target OLT port")]
        public TkPortLabel target;
        /// <summary>
        /// Unlike target, which is flagged RequiredFields, param is flagged as defaulted and
        /// IfNotDefaulted. This is the same combination used on every configurable field of
        /// TkOnuRstpControl.
        /// </summary>
        [MessageField(PackAttributes.CountPrefixedList | PackAttributes.DefaultedFields | PackAttributes.IfNotDefaulted | PackAttributes.DefaultSignificant | PackAttributes.WantTlv), Comment("RSTP configuration parameters")]
        public TkPassThroughParams param;
    }

    [TkMessageClassifier(MsgType.TkMsgOltPortPassThroughStats, MessageTypes.Get | MessageTypes.Response)]
    [Comment("OLT port RSTP pass-through statistics")]
    public class TkOltPortRstpStats : TkMessage
    {
        [MessageField(PackAttributes.RequiredFields | PackAttributes.WantTlv), Comment("Target OLT port")]
        public TkPortLabel target;
        /// <summary>
        /// Flagged only with PackAttributes.Get, matching the get classifier, while the statistics
        /// body below is flagged only with Response. Target carries neither and is flagged
        /// RequiredFields instead.
        /// </summary>
        [MessageField(PackAttributes.Get), Comment("Set to reset stats after read")]
        public bool resetOnRead;
        [MessageField(PackAttributes.Response), Comment("RSTP statistics body")]
        public TkPassThroughStatsParams param;
    }

    [Comment("Single RSTP port information")]
    public class TkOnuRstpControlPort : TkAutoConstruct
    {
        [MessageField(PackAttributes.All), Comment("Reserved -- do not use")]
        public byte reserved;
        [MessageField(PackAttributes.All)]
        [Comment("Port priority")]
        public byte portPri;
        [MessageField(PackAttributes.All)]
        [Comment("Port cost")]
        public uint portCost;
    }

    /// <summary>
    /// Here the control message ID is tied to set/notify and the status ID to get/response; both
    /// share this one field layout.
    /// </summary>
    [TkMessageClassifier(MsgType.TkMsgOnuFwControlRstp, MessageTypes.Set | MessageTypes.Notify)]
    [TkMessageClassifier(MsgType.TkMsgOnuFwStatusRstp, MessageTypes.Get | MessageTypes.Response)]
    [Comment("ONU RSTP control")]
    public class TkOnuRstpControl : TkMessage
    {
        [MessageField(PackAttributes.RequiredFields | PackAttributes.WantTlv), Comment("Target ONU MAC address")]
        public TkMacAddr target;
        /// <summary>
        /// Each field from here to ports repeats this same flag set, unlike target, which is
        /// flagged RequiredFields. Adding a field means copying the whole combination to match its
        /// neighbours.
        /// </summary>
        [MessageField(PackAttributes.CountPrefixedList | PackAttributes.DefaultedFields | PackAttributes.IfNotDefaulted | PackAttributes.DefaultSignificant | PackAttributes.WantTlv), Comment("Bridge priority")]
        public ushort bridgePri;
        [MessageField(PackAttributes.CountPrefixedList | PackAttributes.DefaultedFields | PackAttributes.IfNotDefaulted | PackAttributes.DefaultSignificant | PackAttributes.WantTlv), Comment("RSTP bridge mode")]
        public TkOnuRstpBridgeMode bridgeMode;
        [MessageField(PackAttributes.CountPrefixedList | PackAttributes.DefaultedFields | PackAttributes.IfNotDefaulted | PackAttributes.DefaultSignificant | PackAttributes.WantTlv), Comment("Reserved -- do not use")]
        public byte reserved;
        [MessageField(PackAttributes.CountPrefixedList | PackAttributes.DefaultedFields | PackAttributes.IfNotDefaulted | PackAttributes.DefaultSignificant | PackAttributes.WantTlv), Comment("Maximum age when root")]
        public ushort maxAgeWhenRoot;
        /// <summary>
        /// At 10 ms per unit, a stored value of 200 means 2 seconds; forwardDelayWhenRoot below
        /// uses the same unit.
        /// </summary>
        [MessageField(PackAttributes.CountPrefixedList | PackAttributes.DefaultedFields | PackAttributes.IfNotDefaulted | PackAttributes.DefaultSignificant | PackAttributes.WantTlv), Comment("Hello time when root (x 10ms)")]
        public ushort helloTimeWhenRoot;
        [MessageField(PackAttributes.CountPrefixedList | PackAttributes.DefaultedFields | PackAttributes.IfNotDefaulted | PackAttributes.DefaultSignificant | PackAttributes.WantTlv), Comment("Forward delay when root (x 10ms)")]
        public ushort forwardDelayWhenRoot;
        /// <summary>
        /// Being readonly, the list reference can only be assigned during construction. Code that
        /// changes ports must fill or clear this existing list of TkOnuRstpControlPort records.
        /// </summary>
        [MessageField(PackAttributes.CountPrefixedList | PackAttributes.DefaultedFields | PackAttributes.IfNotDefaulted | PackAttributes.DefaultSignificant | PackAttributes.WantTlv), Comment("RSTP port information (x 10ms)")]
        public readonly TkCountListU8<TkOnuRstpControlPort> ports;
    }

    /// <summary>
    /// Per-port status record with every field flagged All; rootId and bridgeId are 64-bit, while
    /// cost, port and forwardTransitions are 16-bit.
    /// </summary>
    [Comment("RSTP status (per port)")]
    public class TkOnuRstpStatusPort : TkAutoConstruct
    {
        [MessageField(PackAttributes.All), Comment("Port current state")]
        public TkOnuRstpPortState state;
        [MessageField(PackAttributes.All), Comment("Designated root ID")]
        public ulong rootId;
        [MessageField(PackAttributes.All), Comment("Designated cost")]
        public ushort cost;
        [MessageField(PackAttributes.All), Comment("Designated bridge ID")]
        public ulong bridgeId;
        [MessageField(PackAttributes.All), Comment("Designated port")]
        public ushort port;
        [MessageField(PackAttributes.All), Comment("Forward transitions")]
        public ushort forwardTransitions;
    }
}
