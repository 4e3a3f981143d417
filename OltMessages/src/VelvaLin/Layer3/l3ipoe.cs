/*
 * Declares the OLT's IPv6 DHCP and NDP relay messages as attribute-tagged field classes with no
 * methods. A global parameter message sets learning limits, hop limits and relay addresses. A
 * per-destination message holds a link address and up to 64 option insertion entries, and a Delete
 * message flushes them. Dynamic and static bindings are read and deleted per destination, one
 * query finds bindings by client address with no destination key, and a Get/Set pair manages a
 * floating binding. Binding entries name a client by DUID, prefix length and address, and the two
 * autonomous notices share TkAutoIPv6BindParams.
 */
namespace VelvaLin.Layer3
{
    using System;
    using AutoPacker;
    using MeldeRo;

	// OLT IPv6 parameters
	//
    [TkMessageClassifier(478, MessageTypes.Get | MessageTypes.Response)]    // Query
    [TkMessageClassifier(479, MessageTypes.Set | MessageTypes.Response)]     // Set
    [Comment("Manage OLT IPv6 DHCP/NDP IPv6 configuration")]
    public class TkOltIPv6Parameters : TkMessage
    {
        /// <summary>
        /// Classifier 478 reads these fields and 479 writes them. Note the widths of the limits
        /// below: maxLearnedClients and maxLearnedAddresses are 16-bit (0 to 65535), while
        /// maxAddressesPerClient is one byte (0 to 255).
        /// </summary>
        [MessageField(PackAttributes.Out)]
        [Comment("IPv6 mode bits")]
        public TkOltIPv6ModeBits modeBits;

        [MessageField(PackAttributes.Out)]
        [Comment("Maximum number of learned clients")]
        public UInt16 maxLearnedClients;

        [MessageField(PackAttributes.Out)]
        [Comment("Maximum number of learned client IPv6 addresses")]
        public UInt16 maxLearnedAddresses;

        [MessageField(PackAttributes.Out)]
        [Comment("Maximum number of IPv6 addresses per client")]
        public byte maxAddressesPerClient;

        /// <summary>
        /// There are two separate byte-wide hop limits, each 0 to 255. This one applies to the IP
        /// header of received relay forward messages, and the next applies to the DHCP relay hop
        /// count.
        /// </summary>
        [MessageField(PackAttributes.Out)]
        [Comment("IP header hop count limit (limit imposed on received relay forward message)")]
        public byte ipHeaderHopCountLimit;

        [MessageField(PackAttributes.Out)]
        [Comment("DHCP relay forward hop count limit")]
        public byte dhcpRelayHopCountLimit;

        [MessageField(PackAttributes.Out)]
        [Comment("Relay agent IPv6 destination address (0 for well-known)")]
        public TkIpV6Addr relayAgentIPv6DA;

        [MessageField(PackAttributes.Out)]
        [Comment("Relay agent MAC destination address (0 to retain MAC DA from client)")]
        public TkMacAddr relayAgentMacDA;

        /// <summary>
        /// Here the timeout comes before the update interval, which is the reverse of their order
        /// in TkOltIPv4DhcpParameters.
        /// </summary>
        [MessageField(PackAttributes.Out)]
        [Comment("Server response timeout in seconds")]
        public byte serverResponseTimeout;

        [MessageField(PackAttributes.Out)]
        [Comment("Timer update interval in seconds")]
        public byte timerUpdateInterval;
    }

    [Comment("A single DHCP relay agent option insertion entry")]
    public class TkDhcpV6RelayAgentInsertionEntry : TkAutoConstruct
    {
        /// <summary>
        /// One option to insert, made of a 16-bit option code and its data.
        /// </summary>
        [MessageField(PackAttributes.Default)]
        [Comment("DHCP option code")]
        public UInt16 optionCode;

        /// <summary>
        /// Uses TkCountListU16 for the bytes, where the IPv4 option 82 messages use TkCountListU8.
        /// </summary>
        [MessageField(PackAttributes.Default)]
        [Comment("DHCP option data (aribtrary byte string)")]
        public TkCountListU16<byte> optionData;
    }

    // OLT DHCP relay agent destination parameters
    //
    [TkMessageClassifier(480, MessageTypes.Get | MessageTypes.Response)]     // Query
    [TkMessageClassifier(481, MessageTypes.Set | MessageTypes.Response)]     // Set
    [Comment("Manage OLT IPv6 DHCP relay agent destination parameters")]
    public class TkDhcpV6RelayAgentDestParams : TkMessage
    {
        // Keyed by destination ID
        //
        [MessageField(PackAttributes.Key)]
        [Comment("Destination ID")]
        public UInt16 destID;

        /// <summary>
        /// Keyed by destID. Classifier 480 reads and 481 writes this link address together with the
        /// whole insertion list.
        /// </summary>
        [MessageField(PackAttributes.Out)]
        [Comment("Link address (used in relay agent forward frames)")]
        public TkIpV6Addr linkAddress;

        /// <summary>
        /// TkMaxLength caps the list at 64 entries. Each entry is one option code with its data, so
        /// several options can be inserted for one destination.
        /// </summary>
        [MessageField(PackAttributes.Out)]
        [Comment("DHCP Option 82 insertion entries")]
        [TkMaxLength(64)]
        public TkCountListU16<TkDhcpV6RelayAgentInsertionEntry> insertionEntries;
    }

    // Flush OLT IPv6 DHCP relay agent option 18 and option 37 insertion entries
    //
    [TkMessageClassifier(482, MessageTypes.Delete)]
    [Comment("Clear OLT IPv6 DHCP relay agent insertion options")]
    public class TkClearDhcpV6RelayAgentDestParams : TkMessage
    {
        // Keyed by destination ID
        //
        [MessageField(PackAttributes.Key)]
        [Comment("Destination ID")]
        public UInt16 destID;
    }

    // IPv6 binding base structures

    [Comment("A full IPv6 dynamic binding entry")]
    public class TkIPv6DynamicBindingEntry : TkAutoConstruct
    {
        /// <summary>
        /// Made of the client identity (DUID, prefix length, address), two MACs and two timing
        /// fields. The static entry further down has the same fields without the timing pair.
        /// </summary>
        [MessageField(PackAttributes.Default)]
        [Comment("Client DUID")]
        public TkDuid duid;

        /// <summary>
        /// For example, prefixLen 56 marks addr as a /56 prefix, while 0 means addr is one complete
        /// address.
        /// </summary>
        [MessageField(PackAttributes.Default)]
        [Comment("Prefix length (0 indicates the next field is a full IP address, not a prefix)")]
        public byte prefixLen;                    // Prefix length

        [MessageField(PackAttributes.Default)]
        [Comment("IPv6 address/prefix")]
        public TkIpV6Addr addr;

        [MessageField(PackAttributes.Default)]
        [Comment("Link MAC address")]
        public TkMacAddr linkMac;

        /// <summary>
        /// This role is named switchingMac here, while the IPv4 classes call the forwarding MAC
        /// forwardingMac.
        /// </summary>
        [MessageField(PackAttributes.Default)]
        [Comment("Forwarding MAC address")]
        public TkMacAddr switchingMac;

        [MessageField(PackAttributes.Default)]
        [Comment("Valid lifetime")]
        public UInt32 validLifetime;

        [MessageField(PackAttributes.Default)]
        [Comment("Lease age")]
        public UInt32 leaseAge;
    }

    // OLT IPv6 dynamic binding management
    //
    [TkMessageClassifier(483, MessageTypes.Get | MessageTypes.Response)]    // Query
    [Comment("Retrieve OLT IPv6 dynamic bindings")]
    public class TkIPv6GetDynamicBindings : TkMessage
    {
        // Keyed by destination ID
        //
        [MessageField(PackAttributes.Key)]
        [Comment("Destination ID")]
        public UInt16 destID;

        /// <summary>
        /// Unlike the IPv4 list responses, this list field is not readonly, so the field itself can
        /// be reassigned.
        /// </summary>
        [MessageField(PackAttributes.Out)]
        [Comment("IPv6 dynamic binding entries")]
        public TkCountListU16<TkIPv6DynamicBindingEntry> entries;
    }

    // IPv6 dynamic binding management (deletion)
    //
    [TkMessageClassifier(484, MessageTypes.Delete)]    // Delete
    [Comment("Delete OLT IPv6 dynamic bindings")]
    public class TkIPv6DeleteDynamicBindings : TkMessage
    {
        /// <summary>
        /// destID is the only Key. The three fields after it narrow which bindings on that
        /// destination are removed.
        /// </summary>
        [MessageField(PackAttributes.Key)]
        [Comment("Destination ID")]
        public UInt16 destID;

        // Keys (optionally provided)

        [MessageField(PackAttributes.Out)]
        [Comment("Client DUID -- null implies 'all DUIDs'")]
        public TkDuid duid;

        /// <summary>
        /// Decides how addr is read: with 64 it is a /64 prefix, and with 0 it is an exact address.
        /// </summary>
        [MessageField(PackAttributes.Out)]
        [Comment("Prefix length (0 indicates the next field is a full IP address, not a prefix)")]
        public byte prefixLen;                    // Prefix length

        [MessageField(PackAttributes.Out)]
        [Comment("IPv6 address/prefix -- null implies 'all addresses'")]
        public TkIpV6Addr addr;
    }

    // IPv6 binding base structures

    [Comment("A full IPv6 static binding entry")]
    public class TkIPv6StaticBindingEntry : TkAutoConstruct
    {
        [MessageField(PackAttributes.Default)]
        [Comment("Client DUID")]
        public TkDuid duid;

        [MessageField(PackAttributes.Default)]
        [Comment("Prefix length (0 indicates the next field is a full IP address, not a prefix)")]
        public byte prefixLen;                    // Prefix length

        [MessageField(PackAttributes.Default)]
        [Comment("IPv6 address/prefix")]
        public TkIpV6Addr addr;

        [MessageField(PackAttributes.Default)]
        [Comment("Link MAC address")]
        public TkMacAddr linkMac;

        [MessageField(PackAttributes.Default)]
        [Comment("Forwarding MAC address")]
        public TkMacAddr switchingMac;
    }

    // OLT IPv6 static binding management
    //
    [TkMessageClassifier(485, MessageTypes.Get | MessageTypes.Response)]    // Query
    [Comment("Retrieve OLT IPv6 static bindings")]
    public class TkIPv6GetStaticBindings : TkMessage
    {
        // Keyed by destination ID
        //
        [MessageField(PackAttributes.Key)]
        [Comment("Destination ID")]
        public UInt16 destID;

        /// <summary>
        /// Static entries in this list carry no lifetime or lease age.
        /// </summary>
        [MessageField(PackAttributes.Out)]
        [Comment("IPv6 static binding entries")]
        public TkCountListU16<TkIPv6StaticBindingEntry> entries;
    }

    // IPv6 static binding management (deletion)
    //
    [TkMessageClassifier(486, MessageTypes.Delete)]    // Delete
    [Comment("Delete OLT IPv6 static bindings")]
    public class TkIPv6DeleteStaticBindings : TkMessage
    {
        /// <summary>
        /// Unlike the dynamic delete, this has no DUID field, so a static binding is chosen by
        /// destID, prefixLen and addr only.
        /// </summary>
        [MessageField(PackAttributes.Key)]
        [Comment("Destination ID")]
        public UInt16 destID;

        // Keys (optionally provided)

        [MessageField(PackAttributes.Out)]
        [Comment("Prefix length (0 indicates the next field is a full IP address, not a prefix)")]
        public byte prefixLen;                    // Prefix length

        [MessageField(PackAttributes.Out)]
        [Comment("IPv6 address/prefix -- null implies 'all addresses'")]
        public TkIpV6Addr addr;
    }

    // IPv6 binding base structures

    [Comment("An IPv6 binding structure for association with an IPv6 address")]
    public class TkIPv6AddressBasedBinding : TkAutoConstruct
    {
        /// <summary>
        /// Result row for a lookup by address. It carries the destination and DUID but not the
        /// address, which is the request's key.
        /// </summary>
        [MessageField(PackAttributes.Default)]
        [Comment("Destination ID")]
        public UInt16 destID;

        [MessageField(PackAttributes.Default)]
        [Comment("Client DUID")]
        public TkDuid duid;

        [MessageField(PackAttributes.Default)]
        [Comment("Forwarding MAC address")]
        public TkMacAddr switchingMac;

        [MessageField(PackAttributes.Default)]
        [Comment("Valid lifetime")]
        public UInt32 validLifetime;

        [MessageField(PackAttributes.Default)]
        [Comment("Lease age")]
        public UInt32 leaseAge;
    }

    // OLT IPv6 address-based binding management
    //
    [TkMessageClassifier(489, MessageTypes.Get | MessageTypes.Response)]    // Query
    [Comment("Get IPv6 binding information based on IPv6 address")]
    public class TkIPv6GetBindingByAddress : TkMessage
    {
        // No destination is provided -- keyed directly by client IPv6 address
        //
        [MessageField(PackAttributes.Key)]
        [Comment("Client IPv6 address")]
        public TkIpV6Addr clientAddr;

        /// <summary>
        /// Several rows can match one address, hence a list. The lookup is keyed by clientAddr
        /// alone, so it is not limited to one destination.
        /// </summary>
        [MessageField(PackAttributes.Out)]
        [Comment("All matching binding entries")]
        public readonly TkCountListU16<TkIPv6AddressBasedBinding> entries;
    }

    /// <summary>
    /// No Key field: the floating binding is a single DUID and address pair, read with 490 and set
    /// with 491.
    /// </summary>
    [TkMessageClassifier(490, MessageTypes.Get | MessageTypes.Response)]     // Query floating IPv6 IP/MAC binding
    [TkMessageClassifier(491, MessageTypes.Set | MessageTypes.Response)]     // Add floating IPv6 IP/MAC binding
    [Comment("Manage IPv6 floating service binding")]
    public class TkIPv6FloatingBinding : TkMessage
    {
        [MessageField(PackAttributes.Out)]
        [Comment("Client DUID")]
        public TkDuid duid;

        [MessageField(PackAttributes.Out)]
        [Comment("Floating client IPv6 address")]
        public TkIpV6Addr clientAddr;
    }

    [Comment("Parameters for an autonomous IPv6 IP/MAC binding event")]
    public class TkAutoIPv6BindParams : TkAutoConstruct
    {
        /// <summary>
        /// Shared by both IPv6 notices. Compared with TkAutoIPv4BindParams, it names the client by
        /// DUID, adds prefixLen, and likewise has no timing fields.
        /// </summary>
        [MessageField(PackAttributes.Default)]
        [Comment("Destination ID")]
        public UInt16 destID;

        [MessageField(PackAttributes.Default)]
        [Comment("Client DUID")]
        public TkDuid duid;

        [MessageField(PackAttributes.Default)]
        [Comment("Prefix length (0 indicates the next field is a full IP address, not a prefix)")]
        public byte prefixLen;                    // Prefix length

        [MessageField(PackAttributes.Default)]
        [Comment("IPv6 address/prefix")]
        public TkIpV6Addr addr;

        [MessageField(PackAttributes.Default)]
        [Comment("Link MAC address")]
        public TkMacAddr linkMac;

        [MessageField(PackAttributes.Default)]
        [Comment("Forwarding MAC address")]
        public TkMacAddr switchingMac;
    }

    [TkMessageClassifier(32796, MessageTypes.Autonomous)]
    [Comment("Sent whenever a dynamic IP/MAC binding has completed")]
    public class TkAutoIPv6DynamicBind : TkAutonomousMessage
    {
        /// <summary>
        /// Autonomous code 32796 here and 32797 for the unbind notice sit just below the IPv4 pair,
        /// 32798 and 32799.
        /// </summary>
        [MessageField(PackAttributes.Default)]
        [Comment("Binding parameters")]
        public TkAutoIPv6BindParams param;
    }

    [TkMessageClassifier(32797, MessageTypes.Autonomous)]
    [Comment("Sent whenever a dynamic IP/MAC binding has removed from the OLT")]
    public class TkAutoIPv6DynamicUnbind : TkAutonomousMessage
    {
        /// <summary>
        /// Carries the same TkAutoIPv6BindParams layout as the bind notice.
        /// </summary>
        [MessageField(PackAttributes.Default)]
        [Comment("Binding parameters")]
        public TkAutoIPv6BindParams param;
    }
}
