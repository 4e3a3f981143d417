/// File: TkOltPppoeParams.cs
/// Types used to describe PPPoE map parameters

using System;
using AutoPacker;
using MeldeRo;

namespace VelvaLin.Pppoe
{
    /// <summary>
    /// The same layout serves both read (0xFE) and write (0xFF), so field order must stay the same
    /// for both.
    /// </summary>
    [TkMessageClassifier(0xFE, MessageTypes.ReadRequest)]
    [TkMessageClassifier(0xFF, MessageTypes.WriteRequest)]
    [Comment("OLT PPPoE Parameters")]
    public class TkOltLegacyPppoeParams : TkMessage
    {
        // 0 = all features disabled
        [MessageField(Attr.READABLE | Attr.WRITEABLE | Attr.NETWORK)]
        [Comment("PPPoE mode bits (0 = all features disabled)")]
        public TkOltLegacyPppoeMode mode;

        /// <summary>
        /// A 16-bit count, so it ranges from 0 to 65535; nothing in this class checks it against
        /// minGuaranteedMacs.
        /// </summary>
        [MessageField(Attr.READABLE | Attr.WRITEABLE | Attr.NETWORK)]
        [Comment("Maximum number of learned PPPoE client MAC addresses")]
        public UInt16 maxLearnedMacs;

        [MessageField(Attr.READABLE | Attr.WRITEABLE | Attr.NETWORK)]
        [Comment("Minimum guaranteed number of PPPoE client MAC addresses")]
        public UInt16 minGuaranteedMacs;

        [MessageField(Attr.READABLE | Attr.WRITEABLE | Attr.NETWORK)]
        [Comment("Maximum number of PPPoE sessions per client")]
        public UInt16 maxSessionsPerClient;

        [MessageField(Attr.READABLE | Attr.WRITEABLE | Attr.NETWORK)]
        [Comment("PPPoE timer interval")]
        public UInt16 timerInterval;

        /// <summary>
        /// The response timeout is this count times timerInterval, so 4 ticks with an interval of
        /// 250 give 1000 in the interval's unit.
        /// </summary>
        [MessageField(Attr.READABLE | Attr.WRITEABLE | Attr.NETWORK)]
        [Comment("PPPoE response timer ticks (in PPPoE timer intervals)")]
        public UInt16 respTimerTicks;

        /// <summary>
        /// The only 32-bit field in this message, so it allows values up to 4294967295, while each
        /// UInt16 field here stops at 65535.
        /// </summary>
        [MessageField(Attr.READABLE | Attr.WRITEABLE | Attr.NETWORK)]
        [Comment("PPPoE session timeout (0 = no timeout)")]
        public UInt32 sessionTimeout;

        [MessageField(Attr.READABLE | Attr.WRITEABLE | Attr.NETWORK)]
        [Comment("PPPoE+ TAG type")]
        public UInt16 pppoePlusTagType;

        /// <summary>
        /// It stays in the layout even though unused; removing or moving it would shift the fields
        /// after it for both read and write.
        /// </summary>
        [MessageField(Attr.READABLE | Attr.WRITEABLE | Attr.NETWORK)]
        [Comment("Reserved -- do not use")]
        public UInt16 reserved;
    }

    /// <summary>
    /// This is not a message on its own, since it has no classifier; it is the element type of
    /// TkOltGetLegacyPppoeEntries.entries, and its fields are readable but not writable.
    /// </summary>
    [Comment("Single PPPoE entry")]
    public class TkOltLegacyPppoeEntry : TkAutoConstruct
    {
        [MessageField(Attr.READABLE | Attr.NETWORK)]
        [Comment("PPPoE client MAC address")]
        public TkMacAddr clientMac;

        [MessageField(Attr.READABLE | Attr.NETWORK)]
        [Comment("PPPoE session ID")]
        public UInt16 sessionId;

        /// <summary>
        /// This is a UInt16 field, though a VLAN ID uses only 12 bits, 0 to 4095.
        /// </summary>
        [MessageField(Attr.READABLE | Attr.NETWORK)]
        [Comment("Network VLAN ID")]
        public UInt16 vid;
    }

    /// <summary>
    /// It has only a read classifier, so entries can be fetched but not written through this type.
    /// </summary>
    [TkMessageClassifier(0x100, MessageTypes.ReadRequest)]
    [Comment("Get OLT PPPoE entries")]
    public class TkOltGetLegacyPppoeEntries : TkMessage
    {
        /// <summary>
        /// Marked ENTITY rather than NETWORK, unlike entries, so it selects the target link instead
        /// of carrying returned data.
        /// </summary>
        [MessageField(Attr.READABLE | Attr.WRITEABLE | Attr.ENTITY)]
        [Comment("Target OLT link (null/0 for all entries)")]
        public TkMacAddr oltLink;       // 0 for all entries

        /// <summary>
        /// Being readonly, the list reference is fixed at construction, so code fills this existing
        /// list rather than assigning a new one.
        /// </summary>
        [MessageField(Attr.READABLE | Attr.WRITEABLE | Attr.NETWORK)]
        [Comment("PPPoE entries")]
        public readonly TkContinuousList<TkOltLegacyPppoeEntry> entries;
    }

    /// <summary>
    /// Carries only the target link, with no data fields, and is sent as a command rather than a
    /// read or write.
    /// </summary>
    [TkMessageClassifier(0x101, MessageTypes.CmdrCommand)]
    [Comment("Clear OLT PPPoE entries")]
    public class TkOltClearLegacyPppoeEntries : TkMessage
    {
        [MessageField(Attr.READABLE | Attr.WRITEABLE | Attr.ENTITY)]
        [Comment("Target OLT link (null/0 for all entries)")]
        public TkMacAddr oltLink;       // 0 for all entries
    }

    /// <summary>
    /// Read (0x102) and write (0x103) share this layout of link plus tag value.
    /// </summary>
    [TkMessageClassifier(0x102, MessageTypes.ReadRequest)]
    [TkMessageClassifier(0x103, MessageTypes.WriteRequest)]
    [Comment("Manage OLT PPPoE+ entries")]
    public class TkOltLegacyPppoePlusEntry : TkMessage
    {
        /// <summary>
        /// Marked ENTITY, as in the get and clear messages, while tagValue alone carries the data.
        /// </summary>
        [MessageField(Attr.READABLE | Attr.WRITEABLE | Attr.ENTITY)]
        [Comment("Target OLT link")]
        public TkMacAddr oltLink;

        /// <summary>
        /// Readonly like entries, so the byte list is filled in place rather than replaced.
        /// </summary>
        [MessageField(Attr.READABLE | Attr.WRITEABLE | Attr.NETWORK)]
        [Comment("Relay-Session-ID TAG value")]
        public readonly TkCountListU8<byte> tagValue;
    }

    //
    // OLT autonomous PPPoE messages
    //
    [TkMessageClassifier(0x8011, MessageTypes.Autonomous)]
    [Comment("Sent by the OLT when a PPPoE session binding has completed")]
    public class TkAutoLegacyPppoeSessionBind : TkAutonomousMessage
    {
        /// <summary>
        /// Fields carry READABLE and AUTOOUT but not WRITEABLE, matching a message the OLT sends on
        /// its own.
        /// </summary>
        [MessageField(Attr.READABLE | Attr.AUTOOUT)]
        [Comment("OLT logical link associated with client")]
        public TkMacAddr link;

        [MessageField(Attr.READABLE | Attr.AUTOOUT)]
        [Comment("Client MAC address")]
        public TkMacAddr clientMac;

        [MessageField(Attr.READABLE | Attr.AUTOOUT)]
        [Comment("Client PPPoE session ID")]
        public UInt16 sessionId;

        [MessageField(Attr.READABLE | Attr.AUTOOUT)]
        [Comment("Network VLAN ID")]
        public UInt16 vid;
    }

    /// <summary>
    /// Holds the same four fields in the same order as TkAutoLegacyPppoeSessionBind; only the
    /// classifier, 0x8012 against 0x8011, tells the two apart.
    /// </summary>
    [TkMessageClassifier(0x8012, MessageTypes.Autonomous)]
    [Comment("Sent by the OLT when a PPPoE session binding has been removed")]
    public class TkAutoLegacyPppoeSessionUnbind : TkAutonomousMessage
    {
        [MessageField(Attr.READABLE | Attr.AUTOOUT)]
        [Comment("OLT logical link associated with client")]
        public TkMacAddr link;

        [MessageField(Attr.READABLE | Attr.AUTOOUT)]
        [Comment("Client MAC address")]
        public TkMacAddr clientMac;

        [MessageField(Attr.READABLE | Attr.AUTOOUT)]
        [Comment("Client PPPoE session ID")]
        public UInt16 sessionId;

        [MessageField(Attr.READABLE | Attr.AUTOOUT)]
        [Comment("Network VLAN ID")]
        public UInt16 vid;
    }
}
