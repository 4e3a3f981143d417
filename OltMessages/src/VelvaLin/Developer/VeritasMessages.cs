using System;
using System.Collections.Generic;
using AutoPacker;
using VelvaLin;
using MeldeRo;

namespace VelvaLin.Developer
{
    /// <summary>
    /// Single queue burst configuration 
    /// </summary>
    [MessageVisibility(MessageVisibility.Developer)]
    [Comment("Single queue rate configuration")]
    public class TkOnuSingleQueueRate : TkAutoConstruct
    {
        /// <summary>
        /// Port number
        /// </summary>
        [MessageField(PackAttributes.Settable | PackAttributes.Gettable | PackAttributes.Packable | PackAttributes.Required | PackAttributes.AlwaysPacked)]
        [Comment("ONU port label (always port 0)")]
        public TkPortLabel port;
        /// <summary>
        /// Which queue...
        /// Valid range: 0 - 3
        /// </summary>
        [MessageField(PackAttributes.Settable | PackAttributes.Gettable | PackAttributes.Packable | PackAttributes.Required | PackAttributes.AlwaysPacked)]
        [Comment("Queue index")]
        public UInt16 queue;
        /// <summary>
        /// Maximum queue rate 
        /// Valid range: 10-1000000 Kbps
        /// </summary>
        [MessageField(PackAttributes.Settable | PackAttributes.Gettable | PackAttributes.Packable | PackAttributes.Required | PackAttributes.AlwaysPacked)]
        [Comment("Maximum rate")]
        public UInt32 maxRate;
        /// <summary>
        /// Maximum burst size
        /// Valid range: 1 - 488 Kb
        /// </summary>
        [MessageField(PackAttributes.Settable | PackAttributes.Gettable | PackAttributes.Packable | PackAttributes.Required | PackAttributes.AlwaysPacked)]
        [Comment("Maximum burst size")]
        public ushort burstSize;
    }

    /// <summary>
    /// TX EPON switch PIO senario test
    /// </summary>
    [Comment("PIO test")]
    [TkMessageClassifier(326, MessageTypes.Unsolicited)]
    [MessageVisibility(MessageVisibility.Developer)]
    public class TkDevPioTest : TkMessage
    {
        /// <summary>
        /// Test scenario: Stuffing packet
        /// </summary>
        [MessageField(PackAttributes.AlwaysPacked)]
        [Comment("Stuff 3711 stuffing tag?")]
        public bool stuff;
        /// <summary>
        /// Number of arbitrary octets to offset byte position by
        /// </summary>
        [MessageField(PackAttributes.AlwaysPacked)]
        [Comment("Stuff alignment offset?")]
        public byte align;
        /// <summary>
        /// Derived PIO frame length
        /// </summary>
        [MessageField(PackAttributes.AlwaysPacked)]
        [Comment("Length of frame to send?")]
        public ushort frameLen;
        /// <summary>
        /// If non zero this is the VLAN id to insert
        /// </summary>
        [Comment("If non zero this is the VLAN id to insert")]
        [MessageField(PackAttributes.AlwaysPacked)]
        public ushort addTag;
    }
}
