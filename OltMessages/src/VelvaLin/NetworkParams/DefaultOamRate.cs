/*
 * Message layouts for OLT and ONU network parameters: OAM rates, loopback failsafe, discovery,
 * deregistration timing, alternate VLAN EtherTypes, reset and restart, EPON loop timing, link
 * limits, FEC, sync time and switching options. Most classes register a request code and the next
 * code up for the response through TkMessageClassifier, so get and set share one layout. Reset,
 * firmware restart and sync-time clearing register only an Indication code, and the FEC ability
 * query registers only a GetRequest code. Fields marked Label pick the port, ONU or link
 * addressed, and Value fields hold the settings.
 */
using System;
using MeldeRo;
using AutoPacker;
namespace VelvaLin.NetworkParams
{
    /// <summary>
    /// Set the default maximum and minimum OAM rates for the ONUs
    /// </summary>
	[Comment("Sets OLT default OAM rates for ONUs")]
    [TkMessageClassifier((ushort)0, MessageTypes.GetRequest | MessageTypes.SetRequest)]
    [TkMessageClassifier((ushort)1, MessageTypes.GetResponse | MessageTypes.SetResponse)]
    public class TkDefaultOamRate : TkMessage
    {

        /// <summary>
        /// Stored as a byte, so the heartbeat spacing stays within 0 to 255 seconds.
        /// </summary>
        [MessageField(PackAttributes.Value)]
        [Comment("Number of seconds between OAM heartbeats")]
		public byte minRate;

        /// <summary>
        /// Also a byte, which caps the rate at 255 frames per second.
        /// </summary>
        [MessageField(PackAttributes.Value)]
		[Comment("Maximum number of OAM frames per second")]
        public byte maxRate;

        /// <summary>
        /// At most 255 seconds, since the field is one byte.
        /// </summary>
        [MessageField(PackAttributes.Value)]
		[Comment("When sending OAM to the ONU, how long to wait for the ONU to respond in seconds")]
        public byte oamTimeout;

    }

    /// <summary>
    /// Manage OLT loopback failsafe timeout
    /// </summary>
	[Comment("This command gets and sets the loopback failsafe timeout value")]
    [TkMessageClassifier((ushort)2, MessageTypes.GetRequest | MessageTypes.SetRequest)]
    [TkMessageClassifier((ushort)3, MessageTypes.GetResponse | MessageTypes.SetResponse)]
    public class TkOltLoopbackTimeout : TkMessage
    {

        /// <summary>
        /// In 100 ms units, 50 means 5 seconds, and the largest ushort, 65535, is about 6553
        /// seconds.
        /// </summary>
        [MessageField(PackAttributes.Value)]
		[Comment("Time to wait before automatically disabling loopback. Units of 100ms")]
        public ushort timeout;

    }

    /// <summary>
    /// Manage OLT ONU discovery parameters
    /// </summary>
    [Comment("This command sets the parameters which control the discovery process")]
    [TkMessageClassifier((ushort)364, MessageTypes.GetRequest | MessageTypes.SetRequest)]
    [TkMessageClassifier((ushort)365, MessageTypes.GetResponse | MessageTypes.SetResponse)]
    public class TkOltDiscoveryParams : TkMessage
    {

        /// <summary>
        /// The port is the Label, so discovery is configured per EPON port rather than OLT-wide.
        /// </summary>
        [MessageField(PackAttributes.Label)]
		[Comment("OLT EPON port to control")]
        public TkPortLabel port;

        /// <summary>
        /// For example, 1000 sends one discovery gate per second; a ushort caps the spacing at
        /// 65535 ms.
        /// </summary>
        [MessageField(PackAttributes.Value)]
		[Comment("How often to send a discovery gate for ONU's to register in. Units in milliseconds. To disable discovery set to zero")]
        public ushort frequency;

        [MessageField(PackAttributes.Value)]
		[Comment("Discovery window size")]
        public uint windowSize;

    }


    /// <summary>
    /// Manage the amount of time an OLT EPON port waits before deregistering an ONU
    /// </summary>
    [Comment("Determines how long to wait before deregistering an ONU that is not sending MPCP reports")]
    [TkMessageClassifier((ushort)366, MessageTypes.GetRequest | MessageTypes.SetRequest)]
    [TkMessageClassifier((ushort)367, MessageTypes.GetResponse | MessageTypes.SetResponse)]
    public class TkOltMissingReportsTimeout : TkMessage
    {
        /// <summary>
        /// Per-port like discovery, so each EPON port can use its own deregistration delay.
        /// </summary>
        [MessageField(PackAttributes.Label)]
        [Comment("OLT EPON port to control")]
        public TkPortLabel port;

        /// <summary>
        /// For example, 5000 waits five seconds of missing reports; a UInt32 allows up to roughly
        /// 49.7 days.
        /// </summary>
        [MessageField(PackAttributes.Value)]
		[Comment("Milliseconds to wait before deregistering ONU. Set to zero to immediately deregister")]
        public UInt32 waitTime;
    }

    /// <summary>
    /// Manage an OLT switch's accepted VLAN EtherTypes
    /// </summary>
    [Comment("Allows host to define alternate VLAN types for the OLT")]
    [TkMessageClassifier((ushort)130, (MessageTypes.SetRequest | MessageTypes.GetRequest))]
    [TkMessageClassifier((ushort)131, (MessageTypes.SetResponse | MessageTypes.GetResponse))]
    public class TkOltAdditionalVlanEthType : TkMessage
    {
		/// <summary>
		/// Sixteen bits hold exactly one EtherType value, so only a single alternate CVLAN type can
		/// be set at a time.
		/// </summary>
		[MessageField(PackAttributes.Value)]
		[Comment("Alternate CVLAN type (in addition to 0x8100) that OLT will recognize as CVLAN")]
        public UInt16 cvlanEtherType;

		/// <summary>
		/// The two direction flags are independent, so the alternate type can tag upstream,
		/// downstream, both or neither.
		/// </summary>
		[MessageField(PackAttributes.Value)]
		[Comment("Use this CVLAN type to tag upstream")]
        public bool useCvlanUp;

		[MessageField(PackAttributes.Value)]
		[Comment("Use this CVLAN type to tag downstream")]
        public bool useCvlanDown;

		/// <summary>
		/// Unlike the CVLAN type, the SVLAN type has no direction flags in this message.
		/// </summary>
		[MessageField(PackAttributes.Value)]
		[Comment("Alternate SVLAN type (in addition to 0x88A8) that OLT will recognize as SVLAN")]
        public UInt16 svlanEtherType;
    }

    /// <summary>
    /// Manage an ONU's accepted VLAN EtherTypes
    /// </summary>
    [Comment("Allows host to define VLAN type other than 0x8100 for ONU")]
    [TkMessageClassifier((ushort)163, (MessageTypes.SetRequest | MessageTypes.GetRequest))]
    [TkMessageClassifier((ushort)164, (MessageTypes.SetResponse | MessageTypes.GetResponse))]
    public class TkOnuAdditionalVlanEthType : TkMessage
    {
        /// <summary>
        /// The ONU is addressed by its MAC address, which is the only Label field.
        /// </summary>
        [MessageField(PackAttributes.Label)]
		[Comment("ONU in question")]
        public TkMacAddr onu;

		[MessageField(PackAttributes.Value)]
		[Comment("Alternate VLAN type (in addition to 0x8100) that ONU will recognize as VLAN")]
        public UInt16 altEthType;

		/// <summary>
		/// Gives the ONU the same independent per-direction choice as the OLT message.
		/// </summary>
		[MessageField(PackAttributes.Value)]
		[Comment("Use this VLAN type to tag upstream")]
        public bool useUp;

		[MessageField(PackAttributes.Value)]
		[Comment("Use this VLAN type to tag downstream")]
        public bool useDown;

    }

    /// <summary>
    /// Reset an OLT and loose all state/provisioning info (request)
    /// </summary>
    [Comment("Request OLT reset")]
    [TkMessageClassifier((UInt16)6, MessageTypes.Indication)]
    public class TkOltReset : TkMessage {
    }

    /// <summary>
    /// Restart the OLT FIRMWARE (not the whole unit)
    /// </summary>
    [TkMessageClassifier((UInt16)329, MessageTypes.Indication)]
    [Comment("Request OLT Firmware restart")]
    [MessageVisibility(MessageVisibility.Developer)]
    public class TkOltFirmwareRestart : TkMessage
    {

    }

    /// <summary>
    /// Manage the OLT's EPON loop timing parameters
    /// </summary>
    [TkMessageClassifier((ushort)358, MessageTypes.GetRequest | MessageTypes.SetRequest)]
    [TkMessageClassifier((ushort)359, MessageTypes.GetResponse | MessageTypes.SetResponse)]
    [Comment("Controls EPON Loop timing")]
    public class TkOltEponLoopTiming : TkMessage
    {
        /// <summary>
        /// Loop timing is set per EPON port through this label.
        /// </summary>
        [MessageField(PackAttributes.Label)]
        [Comment("OLT EPON port to control")]
        public TkPortLabel port;

        [MessageField(PackAttributes.Value)]
        [Comment("Minimum propagation delay")]
        public ushort minPropDelay;

        [MessageField(PackAttributes.Value)]
        [Comment("Maximum propagation delay")]
        public ushort maxPropDelay;

        [MessageField(PackAttributes.Value)]
        [Comment("ONU Delay")]
        public ushort onuDelay;

        /// <summary>
        /// This is the only signed field here, so the offset can be negative, from -32768 to 32767,
        /// while the three delays above are unsigned.
        /// </summary>
        [MessageField(PackAttributes.Value)]
        [Comment("OLT up/dn delay offset")]
        public Int16 oltUpDnDelayOffset;
    }

    /// <summary>
    /// Manage an OLT EPON port's maximum number of links
    /// </summary>
    [TkMessageClassifier((ushort)368, MessageTypes.GetRequest | MessageTypes.SetRequest)]
    [TkMessageClassifier((ushort)369, MessageTypes.SetResponse | MessageTypes.GetResponse)]
    [Comment("Control maximum number of OLT links")]
    public class TkOltNumLinks : TkMessage
    {
        [MessageField(PackAttributes.Label)]
        [Comment("OLT EPON port to control")]
        public TkPortLabel port;

        /// <summary>
        /// Stored as a ushort, so the limit can range up to 65535 links.
        /// </summary>
        [MessageField(PackAttributes.Value)]
        [Comment("Maximum number of links OLT will allow")]
        public ushort maxLinks;
    }

    /// <summary>
    /// Manage the FEC on a per-ONU and per-link basis
    /// </summary>
    [Comment("Control FEC on a per-ONU or per-link basis")]
    [TkMessageClassifier((ushort)474, MessageTypes.GetRequest | MessageTypes.SetRequest)]
    [TkMessageClassifier((ushort)475, MessageTypes.GetResponse | MessageTypes.SetResponse)]
    public class TkOltFecMode : TkMessage
    {
        /// <summary>
        /// A tagged label, so one message type can address either a whole ONU or a single logical
        /// link.
        /// </summary>
        [MessageField(PackAttributes.Label)]
        [Comment("Target ONU or ONU logical link")]
        public TkTaggedLabelBase target;

        /// <summary>
        /// Upstream and downstream FEC are set separately, so either direction can be enabled
        /// alone.
        /// </summary>
        [MessageField(PackAttributes.Value)]
        [Comment("Is FEC enabled upstream?")]
        public bool upstreamFecEnabled;

        [MessageField(PackAttributes.Value)]
        [Comment("Is FEC enabled downstream?")]
        public bool downstreamFecEnabled;
    }

    /// <summary>
    /// Determine if an ONU or link supports upstream or downstream FEC
    /// </summary>
    [TkMessageClassifier((ushort)476, MessageTypes.GetRequest)]
    [Comment("Get whether or not FEC is supported on a per-ONU or per-link basis")]
    public class TkOltFecAbility : TkMessage
    {
        /// <summary>
        /// Registered only as a GetRequest, so this layout has no set or response code of its own.
        /// </summary>
        [MessageField(PackAttributes.Label)]
        [Comment("Target ONU or ONU logical link")]
        public TkTaggedLabelBase target;

        [MessageField(PackAttributes.Value)]
        [Comment("Is FEC supported upstream?")]
        public bool upstreamFecSupported;

        [MessageField(PackAttributes.Value)]
        [Comment("Is FEC supported downstream?")]
        public bool downstreamFecSupported;
    }


    /// <summary>
    /// Control an OLT EPON port's FEC parameters (per-port, not per-link)
    /// </summary>
    [Comment("Setup FEC configuration for an EPON port")]
    [TkMessageClassifier((ushort)578, MessageTypes.GetRequest | MessageTypes.SetRequest)]
    [TkMessageClassifier((ushort)579, MessageTypes.GetResponse | MessageTypes.SetResponse)]
    public class TkOltFecConfiguration : TkMessage
    {

        /// <summary>
        /// FEC thresholds are set per EPON port, unlike TkOltFecMode, which targets ONUs or links.
        /// </summary>
        [MessageField(PackAttributes.Label)]
        [Comment("Target OLT EPON port")]
        public TkPortLabel eponPort;

        /// <summary>
        /// Stored as a byte, so each allowed bit-error count ranges from 0 to 255.
        /// </summary>
        [MessageField(PackAttributes.Value)]
        [Comment("SFEC allowed bit errors")]
        public byte sfecAllowedBitErrors;

        [MessageField(PackAttributes.Value)]
        [Comment("TFEC allowed bit errors")]
        public byte tfecAllowedBitErrors;

    }


    /// <summary>
    /// Manage the synchronization time on OLT EPON laser inputs (must match ONU)
    /// </summary>
    [Comment("Manage snyc time on OLT EPON ports (used in MPCP gates/registers)")]
    [TkMessageClassifier((ushort)544, MessageTypes.GetResponse | MessageTypes.SetResponse)]
    [TkMessageClassifier((ushort)543, MessageTypes.GetRequest | MessageTypes.SetRequest)]
    public class TkOltEponSyncTime : TkMessage
    {
        [MessageField(PackAttributes.Label)]
        [Comment("Target OLT EPON port")]
        public TkPortLabel target;

        /// <summary>
        /// In 16 ns steps, 100 means 1600 ns, and the largest value, 65535, is about 1.05 ms.
        /// </summary>
        [MessageField(PackAttributes.Value)]
        [Comment("Sync time for EPON optics (in 16ns increments)")]
        public UInt16 syncTime;
    }

    /// <summary>
    /// Restore an OLT EPON port's sync time to the personality defaults
    /// </summary>
    [TkMessageClassifier((ushort)545, MessageTypes.Indication)]
    [Comment("Clear OLT EPON port sync time to personality defaults")]
    public class TkOltClearEponSyncTime : TkMessage
    {
        /// <summary>
        /// Carries only the port label; no sync time value is sent because the port returns to its
        /// defaults.
        /// </summary>
        [MessageField(PackAttributes.Label)]
        [Comment("Target OLT EPON port")]
        public TkPortLabel target;
    }

    /// <summary>
    /// Get and set options associated with switching - MAC learning and ACLs
    /// </summary>
    [TkMessageClassifier((ushort)572, MessageTypes.GetResponse | MessageTypes.SetResponse)]
    [TkMessageClassifier((ushort)571, MessageTypes.GetRequest | MessageTypes.SetRequest)]
    [Comment("Manage OLT switching options")]
    public class TkOltSwitchingOptions : TkMessage
    {

        /// <summary>
        /// A flag set whose bits are defined by the TkOltAclOptions type.
        /// </summary>
        [MessageField(PackAttributes.Value)]
        [Comment("ACL option flags")]
        public TkOltAclOptions aclOptions;

        [MessageField(PackAttributes.Value)]
        [Comment("Allow traffic to/from DA/SA = Link MAC")]
        public bool allowOnuTraffic;

        /// <summary>
        /// Stored as one byte, so precedence values run from 0 to 255.
        /// </summary>
        [MessageField(PackAttributes.Value)]
        [Comment("ACL rule precedence")]
        public byte aclRulePrecedence;
    }

}
