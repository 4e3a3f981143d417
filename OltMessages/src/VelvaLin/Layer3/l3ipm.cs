/*
 * Declares the OLT's IPv4 DHCP relay messages as attribute-tagged field classes with no methods.
 * They cover global relay parameters, per-destination option 82 data, reads and deletes of dynamic
 * and static bindings per destination, a whole-OLT binding list, and two autonomous bind and
 * unbind notices. Message classes extend TkMessage and carry TkMessageClassifier codes. The entry
 * types they list extend TkAutoConstruct and tag every field Default. Requests put the destination
 * ID in Key fields and the carried data in Out fields. Both notices hold a TkAutoIPv4BindParams,
 * so a change to that class alters both.
 */
namespace VelvaLin.Layer3
{
    using System;
    using AutoPacker;
    using MeldeRo;

	// OLT IPv4 DHCP relay agent configuration
	//
    [TkMessageClassifier(500, MessageTypes.Get | MessageTypes.Response)]    // Query
    [TkMessageClassifier(501, MessageTypes.Set | MessageTypes.Response)]     // Set
    [Comment("Manage OLT IPv4 DHCP configuration")]
    public class TkOltIPv4DhcpParameters : TkMessage
    {
        /// <summary>
        /// One class serves both Get (500) and Set (501), so these Out fields are what a query
        /// returns and what a set writes.
        /// </summary>
        [MessageField(PackAttributes.Out)]
        [Comment("IPv4 DHCP mode bits")]
        public TkOltIPv4DhcpModeBits modeBits;

        [MessageField(PackAttributes.Out)]
        [Comment("Maximum number of learned clients")]
        public UInt16 maxLearnedClients;

        /// <summary>
        /// Both timer fields here are single bytes, so each one holds at most 255 seconds.
        /// </summary>
        [MessageField(PackAttributes.Out)]
        [Comment("Timer update interval in seconds")]
        public byte timerUpdateInterval;

        [MessageField(PackAttributes.Out)]
        [Comment("Server response timeout in seconds")]
        public byte serverResponseTimeout;

        /// <summary>
        /// A 32-bit field, so it can hold far larger values than the byte-wide timers above.
        /// </summary>
        [MessageField(PackAttributes.Out)]
        [Comment("Maximum DHCP lease time")]
        public UInt32 maxLeaseTime;
    }

    // OLT IPv4 DHCP destination configuration
    //
    [TkMessageClassifier(502, MessageTypes.Get | MessageTypes.Response)]     // Query
    [TkMessageClassifier(503, MessageTypes.Set  | MessageTypes.Response)]     // Set
    [Comment("Destination-based DHCP Option 82 data")]
    public class TkDestDhcpOpt82Data : TkMessage
    {
        // Keyed by destination ID
        //
        [MessageField(PackAttributes.Key)]
        [Comment("Target destination ID")]
        public UInt16 destID;

        /// <summary>
        /// Holds the same opaque option 82 payload as TkOltDhcpOpt82Data, but it is addressed by a
        /// 16-bit destination ID rather than a link MAC. Classifier 502 reads it and 503 writes it.
        /// </summary>
        [MessageField(PackAttributes.Out)]
        [DisplayInfo(DisplayModeInfo.AsHex)]
        [Comment("Arbitrary DHCP option 82 data")]
        public readonly TkCountListU8<byte> data;
    }

    // OLT IPv4 binding management
    //
    // Binding primitives
    //
    [Comment("Single IPv4 DHCP dynamic binding information")]
    public class TkIPv4DhcpDynamicBinding : TkAutoConstruct
    {
        /// <summary>
        /// One learned lease. Its fields match TkIPv4DhcpStaticBinding plus the two timing fields,
        /// which the static form does not have.
        /// </summary>
        [MessageField(PackAttributes.Default)]
        [Comment("IP address")]
        public TkIpV4Addr ip;

        [MessageField(PackAttributes.Default)]
        [Comment("Client MAC address")]
        public TkMacAddr clientMac;

        [MessageField(PackAttributes.Default)]
        [Comment("Logical Link MAC address")]
        public TkMacAddr linkMac;

        [MessageField(PackAttributes.Default)]
        [Comment("Forwarding MAC address")]
        public TkMacAddr forwardingMac;

        [MessageField(PackAttributes.Default)]
        [Comment("Valid lifetime in seconds")]
        public UInt32 validLifetime;

        [MessageField(PackAttributes.Default)]
        [Comment("Lease age in seconds")]
        public UInt32 leaseAge;
    }

    // OLT IPv4 binding management
    //
    [TkMessageClassifier(504, MessageTypes.Get | MessageTypes.Response)]    // Query
    [Comment("Get all dynamically learned IPv4 DHCP bindings on a destination")]
    public class TkDestIPv4GetDynamicBindings : TkMessage
    {
        // Keyed by destination ID
        //
        [MessageField(PackAttributes.Key)]
        [Comment("Target destination ID")]
        public UInt16 destID;

        /// <summary>
        /// Response list of the dynamic bindings on destID. Being readonly fixes which list object
        /// the field refers to, but not the list's contents.
        /// </summary>
        [MessageField(PackAttributes.Out)]
        [Comment("IPv4 DHCP Bindings")]
        public readonly TkCountListU16<TkIPv4DhcpDynamicBinding> bindings;
    }

    [TkMessageClassifier(505, MessageTypes.Delete)]    // Delete
    [Comment("Delete dynamically learned IPv4 DHCP binding(s)")]
    public class TkDestIPv4DeleteDynamicBindings : TkMessage
    {
        /// <summary>
        /// The two fields combine as filters, going by their Comment text. For example, destID 7
        /// with ip 0 removes every dynamic entry on destination 7, while destID 0 with ip 0 removes
        /// them all. Classifier 505 is Delete only, with no Response flag.
        /// </summary>
        [MessageField(PackAttributes.Key)]
        [Comment("Target destination ID, 0 for all destinations")]
        public UInt16 destID;

        [MessageField(PackAttributes.Out)]
        [Comment("IP address, 0 for all entries")]
        public TkIpV4Addr ip;
    }

    // OLT IPv4 static assignment
    //
    // Binding primitives
    //
    [Comment("Single IPv4 DHCP static binding information")]
    public class TkIPv4DhcpStaticBinding : TkAutoConstruct
    {
        /// <summary>
        /// A static entry has the same address fields as the dynamic one but carries no lifetime or
        /// lease age.
        /// </summary>
        [MessageField(PackAttributes.Default)]
        [Comment("IP address")]
        public TkIpV4Addr ip;

        [MessageField(PackAttributes.Default)]
        [Comment("Client MAC address")]
        public TkMacAddr clientMac;

        [MessageField(PackAttributes.Default)]
        [Comment("Logical Link MAC address")]
        public TkMacAddr linkMac;

        [MessageField(PackAttributes.Default)]
        [Comment("Forwarding MAC address")]
        public TkMacAddr forwardingMac;
    }

    [TkMessageClassifier(506, MessageTypes.Get | MessageTypes.Response)]    // Query
    [Comment("Get all statically provisioned IPv4 DHCP bindings on a destination")]
    public class TkDestIPv4GetStaticBindings : TkMessage
    {
        // Keyed by destination ID
        //
        [MessageField(PackAttributes.Key)]
        [Comment("Target destination ID")]
        public UInt16 destID;

        /// <summary>
        /// Built from the static entry type, so the rows in this response carry no timing data.
        /// </summary>
        [MessageField(PackAttributes.Out)]
        [Comment("IPv4 DHCP Bindings")]
        public readonly TkCountListU16<TkIPv4DhcpStaticBinding> bindings;
    }

    /// <summary>
    /// Mirrors 505 for static entries and applies the same zero-as-wildcard reading to destID and
    /// ip.
    /// </summary>
    [TkMessageClassifier(507, MessageTypes.Delete)]    // Added to enable binding deletions
    [Comment("Delete statically provisioned IPv4 DHCP binding(s)")]
    public class TkDestIPv4DeleteStaticBindings : TkMessage
    {
        [MessageField(PackAttributes.Key)]
        [Comment("Target destination ID, 0 for all destinations")]
        public UInt16 destID;

        [MessageField(PackAttributes.Out)]
        [Comment("IP address, 0 for all entries")]
        public TkIpV4Addr ip;
    }

    // OLT IPv4 binding management
    //
    // Binding primitives
    //
    [Comment("Single IPv4 DHCP dynamic binding information per destination")]
    public class TkIPv4DhcpDynamicDestBinding : TkAutoConstruct
    {
        /// <summary>
        /// Pairs a full dynamic binding with its destination, so that one whole-OLT list can carry
        /// entries from many destinations.
        /// </summary>
        [MessageField(PackAttributes.Default)]
        [Comment("Destination ID")]
        public UInt16 destID;

        [MessageField(PackAttributes.Default)]
        [Comment("IPv4 DHCP binding")]
        public TkIPv4DhcpDynamicBinding binding;
    }

    /// <summary>
    /// Classifier 508 reads the whole-OLT list and 509 adds entries using the same layout. There is
    /// no Key field, so the request names no destination.
    /// </summary>
    [TkMessageClassifier(508, MessageTypes.Get | MessageTypes.Response)]    // Query
    [TkMessageClassifier(509, MessageTypes.Add | MessageTypes.Response)]
    [Comment("Manage all IPv4 DHCP bindings on the entire OLT")]
    public class TkOltIPv4AllBindings : TkMessage
    {
        [MessageField(PackAttributes.Out)]
        [Comment("IPv4 DHCP Bindings")]
        public readonly TkCountListU16<TkIPv4DhcpDynamicDestBinding> bindings;
    }

    /// <summary>
    /// Shared by TkAutoIPv4DynamicBind and TkAutoIPv4DynamicUnbind. It carries the destination and
    /// the three addresses but has no lifetime or lease age.
    /// </summary>
    [Comment("Parameters for an autonomous IPv4 IP/MAC binding event")]
    public class TkAutoIPv4BindParams : TkAutoConstruct
    {
        [MessageField(PackAttributes.Default)]
        [Comment("Destination ID")]
        public UInt16 destID;

        [MessageField(PackAttributes.Default)]
        [Comment("Client MAC address")]
        public TkMacAddr clientMac;

        [MessageField(PackAttributes.Default)]
        [Comment("Client IP address")]
        public TkIpV4Addr clientIP;

        [MessageField(PackAttributes.Default)]
        [Comment("Logical Link MAC address")]
        public TkMacAddr linkMac;

        [MessageField(PackAttributes.Default)]
        [Comment("Forwarding MAC address")]
        public TkMacAddr forwardingMac;
    }

    // 
    // Notifications
    //

    [TkMessageClassifier(32798, MessageTypes.Autonomous)]
    [Comment("Sent whenever a dynamic IP/MAC binding has completed")]
    public class TkAutoIPv4DynamicBind : TkAutonomousMessage
    {
        /// <summary>
        /// Extends TkAutonomousMessage rather than TkMessage, has no Key field, and uses only the
        /// Autonomous classifier 32798.
        /// </summary>
        [MessageField(PackAttributes.Default)]
        [Comment("Binding parameters")]
        public TkAutoIPv4BindParams param;
    }

    [TkMessageClassifier(32799, MessageTypes.Autonomous)]
    [Comment("Sent whenever a dynamic IP/MAC binding has removed from the OLT")]
    public class TkAutoIPv4DynamicUnbind : TkAutonomousMessage
    {
        /// <summary>
        /// Same payload as the bind notice, sent under classifier 32799.
        /// </summary>
        [MessageField(PackAttributes.Default)]
        [Comment("Binding parameters")]
        public TkAutoIPv4BindParams param;
    }
}
