using System;
using System.Linq;
using System.Runtime.ConstrainedExecution;
using AutoPacker;
using MeldeRo;

namespace VelvaLin.Classification
{
    /// <summary>
    /// A class representing an <c>OLT_PRIORITY_VLAN</c> message.
    /// A priority VLAN gets disabled for a (stream, queue) pair if
    /// every stream associated with the queue has at least one
    /// priority VLAN.
    /// </summary>
    [Comment("Link Priority VLAN")]
    [TkMessageClassifier(125, MessageTypes.Request | MessageTypes.Acknowledgment)]
    [TkMessageClassifier(126, MessageTypes.Reply)]
    public class TkOltPriorityVlan
    : TkMessage
    {
        /// <summary>
        /// Link.
        /// </summary>
        [MessageField(PackAttributes.AlwaysPresent)]
        [Comment("Link")]
        public TkMacAddr link;

        /// <summary>
        /// Network VLAN ID.
        /// </summary>
        [MessageField(PackAttributes.NoRequestDefaultToZero)]
        [Comment("Network VLAN ID")]
        public UInt16 netVid;

        /// <summary>
        /// Upstream COS.
        /// </summary>
        [MessageField(PackAttributes.NoRequestDefaultToZero)]
        [Comment("Upstream COS")]
        public byte upCos;

        /// <summary>
        /// Priority selector.
        /// </summary>
        [MessageField(PackAttributes.NoRequestDefaultToZero)]
        [Comment("Priority select")]
        public TkPriSelect priSelect;

        /// <summary>
        /// Min prin.
        /// </summary>
        [MessageField(PackAttributes.NoRequestDefaultToZero)]
        [Comment("Min prin")]
        public byte minPri;

        /// <summary>
        /// Max pri.
        /// </summary>
        [MessageField(PackAttributes.NoRequestDefaultToZero)]
        [Comment("Max pri")]
        public byte maxPri;

        /// <summary>
        /// Transmit non-TOS frames.
        /// </summary>
        [MessageField(PackAttributes.NoRequestDefaultToZero)]
        [Comment("Transmit non TOS frames")]
        public bool transmitNonTos;
    }

    /// <summary>
    /// A class representing an <c>OLT_DEL_PRIORITY_VLAN</c> message.
    /// </summary>
    [Comment("Delete Priority VLAN")]
    [TkMessageClassifier(127, MessageTypes.Command)]
    public class TkOltDeletePriorityVlan
    : TkMessage
    {
        /// <summary>
        /// Link.
        /// </summary>
        [MessageField(PackAttributes.AlwaysPresent)]
        [Comment("Link to delete priority VLAN from")]
        public TkMacAddr link;

        /// <summary>
        /// Network VLAN ID.
        /// </summary>
        [MessageField(PackAttributes.NoRequestDefaultToZero)]
        [Comment("Network VLAN ID")]
        public UInt16 netVid;

        /// <summary>
        /// Upstream COS.
        /// </summary>
        [MessageField(PackAttributes.NoRequestDefaultToZero)]
        [Comment("Upstream COS")]
        public byte upCos;
    }

} // Namespace VelvaLin.Classification.
