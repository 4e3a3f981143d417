using System;

using AutoPacker;
using MeldeRo;

namespace VelvaLin.Pppoe
{
    #region OLT PPPoE management

    /// <summary>
    /// OLT PPPoE parameters
    /// </summary>
    [TkMessageClassifier(0x01FF, MessageTypes.Set)]
    [TkMessageClassifier(0x01fe, MessageTypes.Get)]
    [Comment("OLT PPPoE Parameters")]
    public class TkOltPppoeParams : TkMessage
    {
        /// <summary>
        /// PPPoE mode bits
        /// </summary>
        [Comment("PPPoE mode bits (0 = all features disabled)")]
        [MessageField(PackAttributes.Payload | PackAttributes.Uint16 | PackAttributes.Utilities)]
        public TkOltPppoeMode mode;

        /// <summary>
        /// Maximum number of learned PPPoE MAC addresses
        /// </summary>
        [Comment("Maximum number of learned PPPoE client MAC addresses")]
        [MessageField(PackAttributes.Payload | PackAttributes.Uint16 | PackAttributes.Utilities)]
        public ushort maxLearnedMacs;

        /// <summary>
        /// Maximum number of PPPoE sessions per client
        /// </summary>
        [Comment("Maximum number of PPPoE sessions per client")]
        [MessageField(PackAttributes.Payload | PackAttributes.Uint16 | PackAttributes.Utilities)]
        public ushort maxSessionsPerClient;

        /// <summary>
        /// PPPoE timer interval
        /// </summary>
        [Comment("PPPoE timer interval")]
        [MessageField(PackAttributes.Payload | PackAttributes.Utilities)]
        public byte timerInterval;

        /// <summary>
        /// PPPoE server response timeout
        /// </summary>
        [Comment("PPPoE server response timeout")]
        [MessageField(PackAttributes.Payload | PackAttributes.Utilities)]
        public byte serverRespTimeout;

        /// <summary>
        /// PPPoE session timeout
        /// </summary>
        [Comment("PPPoE session timeout (0 = no timeout)")]
        [MessageField(PackAttributes.Payload | PackAttributes.Uint32 | PackAttributes.Utilities)]
        public uint sessionTimeout;

        /// <summary>
        /// PPPoE+ TAG type
        /// </summary>
        [Comment("PPPoE+ TAG type")]
        [MessageField(PackAttributes.Payload | PackAttributes.Uint16 | PackAttributes.Utilities)]
        public ushort pppoePlusTagType;
    }

    /// <summary>
    /// PPPoE entry on a destination
    /// </summary>
    [Comment("Single destination-based PPPoE entry")]
    public class TkDestPppoeEntry : TkAutoConstruct
    {
        /// <summary>
        /// This entry type is reused by the destination get-entries list and by both the session
        /// bind and unbind notifications. Adding, removing or retyping a field here changes the
        /// layout of all three messages at once.
        /// </summary>
        [Comment("PPPoE client MAC address")]
        [MessageField(PackAttributes.Payload | PackAttributes.MacAddress | PackAttributes.Utilities)]
        public TkMacAddr clientMac;

        /// <summary>
        /// PPPoE session ID
        /// </summary>
        [Comment("PPPoE session ID")]
        [MessageField(PackAttributes.Payload | PackAttributes.Utilities)]
        public ushort sessionID;

        /// <summary>
        /// PPPoE server MAC address
        /// </summary>
        [Comment("PPPoE server MAC address")]
        [MessageField(PackAttributes.Payload | PackAttributes.MacAddress | PackAttributes.Utilities)]
        public TkMacAddr serverMac;

        /// <summary>
        /// Logical Link MAC address
        /// </summary>
        [Comment("Logical Link MAC address")]
        [MessageField(PackAttributes.Payload | PackAttributes.MacAddress | PackAttributes.Utilities)]
        public TkMacAddr linkMac;
    }

    /// <summary>
    /// PPPoE entries for a destination
    /// </summary>
    [TkMessageClassifier(0x0200, MessageTypes.Get)]
    [TkMessageClassifier(0x0230, MessageTypes.GetResponse)]
    [Comment("Get destination-based PPPoE entries")]    
    public class TkDestGetPppoeEntries : TkMessage
    {
        /// <summary>
        /// Target destination ID
        /// </summary>
        [Comment("Target destination ID")]
        [MessageField(PackAttributes.Address | PackAttributes.Uint16 | PackAttributes.Utilities)]
        public ushort destID;

        /// <summary>
        /// PPPoE entries
        /// </summary>
        [Comment("PPPoE entries")]
        [MessageField(PackAttributes.Payload | PackAttributes.Utilities)]
        public readonly TkCountListU16<TkDestPppoeEntry> entries;
    }

    /// <summary>
    /// Clear PPPoE entries from a destination
    /// </summary>
    [TkMessageClassifier(0x0201, MessageTypes.Post), Comment("Clear destination-based PPPoE entries")]
    public class TkDestClearPppoeEntries : TkMessage
    {
        /// <summary>
        /// Target destination ID
        /// </summary>
        [Comment("Target destination ID (0 for all destinations)")]
        [MessageField(PackAttributes.Address | PackAttributes.Uint16 | PackAttributes.Utilities)]
        public ushort destID;

        /// <summary>
        /// PPPoE client MAC address
        /// </summary>
        [Comment("PPPoE client MAC address (0 for all clients)")]
        [MessageField(PackAttributes.Payload | PackAttributes.MacAddress | PackAttributes.Utilities)]
        public TkMacAddr clientMac;

        /// <summary>
        /// PPPoE server MAC Address
        /// </summary>
        [Comment("PPPoE server MAC address (0 for all servers)")]
        [MessageField(PackAttributes.Payload | PackAttributes.MacAddress | PackAttributes.Utilities)]
        public TkMacAddr serverMac;

        /// <summary>
        /// PPPoE session ID
        /// </summary>
        [Comment("PPPoE session ID (0 for all sessions)")]
        [MessageField(PackAttributes.Payload | PackAttributes.Utilities)]
        public ushort sessionID;
    }

    /// <summary>
    /// PPPoE+ TAG information for a destination
    /// </summary>
    [TkMessageClassifier(0x0202, MessageTypes.Get)]
    [TkMessageClassifier(0x0203, MessageTypes.Set)]
    [Comment("Manage destination-based PPPoE+ entries")]
    public class TkDestPppoePlusEntry : TkMessage
    {
        /// <summary>
        /// Target destination ID
        /// </summary>
        [Comment("Target destination ID (0 for all destinations)")]
        [MessageField(PackAttributes.Address | PackAttributes.Uint16 | PackAttributes.Utilities)]
        public ushort destID;

        /// <summary>
        /// PPPoE+ TAG value
        /// </summary>
        [Comment("Relay-Session-ID TAG value")]
        [MessageField(PackAttributes.Payload | PackAttributes.Utilities)]
        public readonly TkCountListU8<byte> tagValue;
    }
    #endregion

    #region Autonomous PPPoE classification

    /// <summary>
    /// PPPoE session bind classification message
    /// </summary>
    [TkMessageClassifier(0x8020, MessageTypes.Autonomous)]
    [Comment("Sent by the OLT when a PPPoE session binding has completed")]
    public class TkAutoPppoeSessionBind : TkAutonomousMessage
    {
        /// <summary>
        /// Target destination ID
        /// </summary>
        [Comment("Destination ID associated with the client")]
        [MessageField(PackAttributes.Data)]
        public ushort destID;

        /// <summary>
        /// Learned PPPoE entry
        /// </summary>
        [Comment("New PPPoE entry")]
        [MessageField(PackAttributes.Data)]
        public TkDestPppoeEntry entry;
    }

    /// <summary>
    /// PPPoE session unbind classification message
    /// </summary>
    [TkMessageClassifier(0x8021, MessageTypes.Autonomous)]
    [Comment("Sent by the OLT when a PPPoE session binding has been removed")]
    public class TkAutoPppoeSessionUnbind : TkAutonomousMessage
    {
        /// <summary>
        /// Target destination ID
        /// </summary>
        [Comment("Destination ID associated with the client")]
        [MessageField(PackAttributes.Data)]
        public ushort destID;

        /// <summary>
        /// Removed PPPoE entry
        /// </summary>
        [Comment("New PPPoE entry")]
        [MessageField(PackAttributes.Data)]
        public TkDestPppoeEntry entry;
    }
    #endregion
}
