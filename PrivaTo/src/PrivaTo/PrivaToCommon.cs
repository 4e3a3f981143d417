/*
 * Holds the info frame for one vendor's extended OAM and the two classifier attributes used to tag
 * its frame classes. OamExtendedInfo lists device capabilities in wire order. Every field carries
 * a MessageContinueOnlyIfDataLeft threshold, so the argument on each must move with its field when
 * fields are added, moved or resized.
 */
using System;
using AutoPacker;
using Utilities;

namespace PrivaTo
{
    [BeltaraVendorExtendedClassifier(BeltaraOpCode.OpInfo)]
    public class OamExtendedInfo : BeltaraVendorExtendedBase
    {
        /// <summary>
        /// Thresholds track field size: 2 for each ushort, 1 for each byte, 3 and 64 for the two
        /// arrays, and 6 for baseMac; keep that pairing when adding or resizing fields.
        /// </summary>
        [MessageField(0x20BC)]
        [MessageContinueOnlyIfDataLeft(2)]
        public ushort fwVer;

        [MessageField(0x20BC)]
        [MessageContinueOnlyIfDataLeft(2)]
        public ushort productId;

        [MessageField(0x20BC)]
        [MessageContinueOnlyIfDataLeft(2)]
        public ushort version;

        [MessageField(0x20BC)]
        [MessageContinueOnlyIfDataLeft(1)]
        public byte maxLinks;

        [MessageField(0x20BC)]
        [MessageContinueOnlyIfDataLeft(1)]
        public byte numPorts;

        [MessageField(0x20BC)]
        [MessageContinueOnlyIfDataLeft(1)]
        public byte numAssignableUpstreamQueues;

        [MessageField(0x20BC)]
        [MessageContinueOnlyIfDataLeft(1)]
        public byte maxQueuesPerLinkUpstream;

        [MessageField(0x20BC)]
        [MessageContinueOnlyIfDataLeft(1)]
        public byte queueIncrementUpstream;

        [MessageField(0x20BC)]
        [MessageContinueOnlyIfDataLeft(1)]
        public byte numAssignableDownstreamQueues;

        [MessageField(0x20BC)]
        [MessageContinueOnlyIfDataLeft(1)]
        public byte maxQueuesPerLinkDownstream;

        [MessageField(0x20BC)]
        [MessageContinueOnlyIfDataLeft(1)]
        public byte queueIncrementDownstream;

        [MessageField(0x20BC)]
        [MessageContinueOnlyIfDataLeft(2)]
        public ushort kbytesUpstreamBufferAvailable;

        [MessageField(0x20BC)]
        [MessageContinueOnlyIfDataLeft(2)]
        public ushort kbytesDownstreamBufferAvailable;

        [MessageField(0x20BC)]
        [MessageContinueOnlyIfDataLeft(2)]
        public ushort jdecId;

        [MessageField(0x20BC)]
        [MessageContinueOnlyIfDataLeft(2)]
        public ushort chipId;

        [MessageField(0x20BC)]
        [MessageContinueOnlyIfDataLeft(2)]
        public uint chipVer;

        /// <summary>
        /// Fixed at 3 bytes by its initializer, matching its threshold.
        /// </summary>
        [MessageField(0x20BC)]
        [MessageContinueOnlyIfDataLeft(3)]
        public byte[] ieeeId = new byte[3];

        /// <summary>
        /// Likewise fixed at 64 bytes.
        /// </summary>
        [MessageField(0x20BC)]
        [MessageContinueOnlyIfDataLeft(64)]
        public byte[] extendedId = new byte[64];

        /// <summary>
        /// Initialized so the field is not null on a new frame.
        /// </summary>
        [MessageField(0x20BC)]
        [MessageContinueOnlyIfDataLeft(6)]
        public MacAddress baseMac = new MacAddress();
    }

    /// <summary>
    /// Tags subclasses of BeltaraVendorExtendedBase by opcode, as on OamExtendedInfo and
    /// BeltaraVariableGet.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class BeltaraVendorExtendedClassifier : ObjectClassifierAttribute
    {
        /// <summary>
        /// The parameterless constructor marks the fallback class chosen when no other class claims
        /// the value, as in UnknownBeltaraVarSetRespAttrLeaf.
        /// </summary>
        public BeltaraVendorExtendedClassifier(object classifier) : base(classifier) {}
        public BeltaraVendorExtendedClassifier() : base() { }
    }

    /// <summary>
    /// Same shape as the opcode classifier: one constructor takes the tagged value, and the
    /// parameterless one marks a fallback.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class BeltaraVendorExtendedDbaClassifierAttribute : ObjectClassifierAttribute
    {
        public BeltaraVendorExtendedDbaClassifierAttribute(object classifier) : base(classifier) { }
        public BeltaraVendorExtendedDbaClassifierAttribute() : base() { }
    }
}
