/*
 * Declares messages for the OLT's layer 3 IP/MAC table, each addressed by a logical link MAC.
 * Static IPv4 addresses are added with 172 and removed with 173. Dynamic and static entry lists
 * are each read and cleared per link, and one Get/Set pair handles the table for all links at
 * once. Each list row is a TkOltL3EntryData with IP, MAC, VLAN and two lease times. The all-links
 * form nests those rows inside per-link TkOltL3LinkEntries groups.
 */
namespace VelvaLin.Layer3
{
    using System;
    using AutoPacker;
    using MeldeRo;

    // CPM IP/MAC binding table management
    //
    [TkMessageClassifier(172, MessageTypes.Add | MessageTypes.Response)]    // Add static IP
    [TkMessageClassifier(173, MessageTypes.Remove | MessageTypes.Response)]  // Delete static IP
    [Comment("Add/delete OLT L3 static IP addresses")]
    public class TkOltL3StaticIp : TkMessage
    {
        /// <summary>
        /// Each add or remove names one IP and VLAN on the target link, and 172 and 173 share this
        /// layout.
        /// </summary>
        [MessageField(PackAttributes.Key)]
        [Comment("Target OLT logical link")]
        public TkMacAddr target;

        [MessageField(PackAttributes.Out)]
        [Comment("Static IP address")]
        public TkIpV4Addr ip;

        [MessageField(PackAttributes.Out)]
        [Comment("Network VLAN ID")]
        public UInt16 vid;
    }

    // Dynamic entry data
    //
    [Comment("Data for one OLT L3 entry")]
    public class TkOltL3EntryData : TkAutoConstruct
    {
        [MessageField(PackAttributes.Default)]
        [Comment("IP address")]
        public TkIpV4Addr ip;

        [MessageField(PackAttributes.Default)]
        [Comment("MAC address")]
        public TkMacAddr mac;

        [MessageField(PackAttributes.Default)]
        [Comment("Network VLAN ID")]
        public UInt16 vid;

        /// <summary>
        /// The static list at 176 uses this same row type, so its rows carry these lease fields as
        /// well.
        /// </summary>
        [MessageField(PackAttributes.Default)]
        [Comment("Lease time (in seconds)")]
        public UInt32 leaseTime;

        [MessageField(PackAttributes.Default)]
        [Comment("Lease age (in seconds)")]
        public UInt32 leaseAge;
    }

    // Dynamic entries
    //
    [TkMessageClassifier(174, MessageTypes.Get | MessageTypes.Response)]     // Query dynamic entries
    [Comment("Get OLT L3 dynamic entries")]
    public class TkOltL3GetDynamicEntries : TkMessage
    {
        [MessageField(PackAttributes.Key)]
        [Comment("Target OLT logical link")]
        public TkMacAddr target;

        [MessageField(PackAttributes.Out)]
        [Comment("Reserved -- do not use")]
        public UInt16 reserved;

        [MessageField(PackAttributes.Out)]
        [Comment("Dynamic entries")]
        public readonly TkCountListU16<TkOltL3EntryData> entries;
    }

    [Comment("Clear OLT L3 dynamic entries")]
    [TkMessageClassifier(175, MessageTypes.Delete)]  // Clear dynamic entries
    public class TkOltL3ClearDynamicEntries : TkMessage
    {
        /// <summary>
        /// Carries only a link key and no data: 175 clears that link's dynamic entries, and 177
        /// below does the same for its static entries.
        /// </summary>
        [MessageField(PackAttributes.Key)]
        [Comment("Target OLT logical link")]
        public TkMacAddr target;
    }

    // Static entries
    //
    [TkMessageClassifier(176, MessageTypes.Get | MessageTypes.Response)]     // Query static entries
    [Comment("Get OLT L3 static entries")]
    public class TkOltL3GetStaticEntries : TkMessage
    {
        [MessageField(PackAttributes.Key)]
        [Comment("Target OLT logical link")]
        public TkMacAddr target;

        [MessageField(PackAttributes.Out)]
        [Comment("Reserved -- do not use")]
        public UInt16 reserved;

        [MessageField(PackAttributes.Out)]
        [Comment("Dynamic entries")]
        public readonly TkCountListU16<TkOltL3EntryData> entries;
    }

    [Comment("Clear OLT L3 dynamic entries")]
    [TkMessageClassifier(177, MessageTypes.Delete)]  // Clear static entries
    public class TkOltL3ClearStaticEntries : TkMessage
    {
        [MessageField(PackAttributes.Key)]
        [Comment("Target OLT logical link")]
        public TkMacAddr target;
    }

    // All entries managed at once (for OLT L3 global flush operations)
    //
    // Link entry data
    //
    [Comment("A collection of L3 bridging entries associated with a link")]
    public class TkOltL3LinkEntries : TkAutoConstruct
    {
        /// <summary>
        /// Groups one link's rows so that the all-entries message can carry many links.
        /// </summary>
        [MessageField(PackAttributes.Default)]
        [Comment("Logical link that contains the entries")]
        public TkMacAddr link;

        /// <summary>
        /// The inner list uses TkCountListU16, while the outer linkEntries list uses TkCountListU8.
        /// </summary>
        [MessageField(PackAttributes.Default)]
        [Comment("IP bridging entries for this link")]
        public readonly TkCountListU16<TkOltL3EntryData> entries;
    }

    [TkMessageClassifier(178, MessageTypes.Get | MessageTypes.Response)]
    [TkMessageClassifier(179, MessageTypes.Set | MessageTypes.Response)]
    [Comment("Manage the entire collection of OLT L3 entries at once")]
    public class TkOltL3AllEntries : TkMessage
    {
        /// <summary>
        /// No Key field: 178 reads and 179 sets the entries for every link in a single message.
        /// </summary>
        [MessageField(PackAttributes.Out)]
        [Comment("Reserved -- do not use")]
        public UInt16 reserved;

        [MessageField(PackAttributes.Out)]
        [Comment("List of links with IP bridging entries")]
        public readonly TkCountListU8<TkOltL3LinkEntries> linkEntries;
    }
}
