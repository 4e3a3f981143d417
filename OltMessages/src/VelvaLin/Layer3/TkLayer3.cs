using AutoPacker;
using MeldeRo;

namespace VelvaLin.Layer3
{
    /// <summary>
    /// Sent by the OLT when a dynamic IP/MAC binding has completed.
    /// </summary>
    [Comment("Sent by the OLT when a dynamic IP/MAC binding has completed")]
    [TkMessageClassifier(32775, MessageTypes.AutoMessage)]
    public class TkAutoL3DynIpBind : TkAutonomousMessage
    {
        /// <summary>
        /// OLT logical link associated with client.
        /// </summary>
        [MessageField((PackAttributes)128)]
        [Comment("OLT logical link associated with client")]
        public TkMacAddr link;

        /// <summary>
        /// Client MAC address.
        /// </summary>
        [MessageField((PackAttributes)128)]
        [Comment("Client MAC address")]
        public TkMacAddr clientMac;

        /// <summary>
        /// Client IP address.
        /// </summary>
        [MessageField((PackAttributes)128)]
        [Comment("Client IP address")]
        public TkIpV4Addr clientIp;

        /// <summary>
        /// Network VLAN ID.
        /// </summary>
        [MessageField((PackAttributes)128)]
        [Comment("Network VLAN ID")]
        public ushort vid;

        /// <summary>
        /// Standard constructor.
        /// </summary>
        public TkAutoL3DynIpBind()
        {
        }
    }

    /// <summary>
    /// Sent by the OLT when a dynamic IP/MAC binding has been removed.
    /// </summary>
    [Comment("Sent by the OLT when a dynamic IP/MAC binding has been removed")]
    [TkMessageClassifier(32776, MessageTypes.AutoMessage)]
    public class TkAutoL3DynIpUnbind : TkAutonomousMessage
    {
        /// <summary>
        /// OLT logical link associated with client.
        /// </summary>
        [MessageField((PackAttributes)128)]
        [Comment("OLT logical link associated with client")]
        public TkMacAddr link;

        /// <summary>
        /// Client MAC address.
        /// </summary>
        [MessageField((PackAttributes)128)]
        [Comment("Client MAC address")]
        public TkMacAddr clientMac;

        /// <summary>
        /// Client IP address.
        /// </summary>
        [MessageField((PackAttributes)128)]
        [Comment("Client IP address")]
        public TkIpV4Addr clientIp;

        /// <summary>
        /// Network VLAN ID.
        /// </summary>
        [MessageField((PackAttributes)128)]
        [Comment("Network VLAN ID")]
        public ushort vid;

        /// <summary>
        /// Standard constructor.
        /// </summary>
        public TkAutoL3DynIpUnbind()
        {
        }
    }

    /// <summary>
    /// OLT L3/DHCP parameters.
    /// </summary>
    [Comment("OLT L3/DHCP parameters")]
    [TkMessageClassifier(167, MessageTypes.SetMessage)]
    [TkMessageClassifier(166, MessageTypes.GetMessage)]
    public class TkOltL3Params : TkMessage
    {
        /// <summary>
        /// Layer 3 mode bits.
        /// </summary>
        [MessageField((PackAttributes)8380)]
        [Comment("Layer 3 mode bits")]
        public TkOltL3Mode mode;

        /// <summary>
        /// Maxmimum number of learned IP addresses.
        /// </summary>
        [MessageField((PackAttributes)8380)]
        [Comment("Maxmimum number of learned IP addresses")]
        public ushort maxLearnedIps;

        /// <summary>
        /// DHCP timer interval (in seconds).
        /// </summary>
        [MessageField((PackAttributes)8380)]
        [Comment("DHCP timer interval (in seconds)")]
        public ushort timerInterval;

        /// <summary>
        /// DHCP response timer ticks (in DHCP timer intervals).
        /// </summary>
        [MessageField((PackAttributes)8380)]
        [Comment("DHCP response timer ticks (in DHCP timer intervals)")]
        public ushort respTimerTicks;

        /// <summary>
        /// ARP retry ticks (for static IP ARPs sent to client).
        /// </summary>
        [MessageField((PackAttributes)8380)]
        [Comment("ARP retry ticks (for static IP ARPs sent to client)")]
        public ushort arpRetryTicks;

        /// <summary>
        /// DHCP relay agent source address.
        /// </summary>
        [MessageField((PackAttributes)8380)]
        [Comment("DHCP relay agent source address")]
        public TkIpV4Addr relayAgentSa;

        /// <summary>
        /// Maximum DHCP lease time.
        /// </summary>
        [MessageField((PackAttributes)8380)]
        [Comment("Maximum DHCP lease time")]
        public uint maxLeaseTime;

        /// <summary>
        /// Extended options.
        /// </summary>
        [MessageField((PackAttributes)8380)]
        [Comment("Extended options")]
        public TkOltL3ExtendedOptions extOptions;

        /// <summary>
        /// Reserved -- do not use.
        /// </summary>
        [MessageField((PackAttributes)8380)]
        [Comment("Reserved -- do not use")]
        public ushort reserved;

        /// <summary>
        /// Standard constructor.
        /// </summary>
        public TkOltL3Params()
        {
        }
    }
}
