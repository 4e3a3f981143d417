/*
 * Message layouts for IGMP provisioning on the OLT: one OLT-wide message, one per-domain message,
 * and an entry type describing a single multicast group. Each message class pairs a request code
 * with a response code through TkMessageClassifier, and the per-domain message also registers a
 * delete code. Fields marked Label select the target, while Value fields carry the settings being
 * read or written.
 */
using System;
using MeldeRo;
using AutoPacker;
using System.Runtime.InteropServices;
namespace VelvaLin.Igmp
{
    /// <summary>
    /// Olt global IGMP provisioning options
    /// </summary>
    [Comment("Manage OLT global IGMP provisioning")]
    [TkMessageClassifier((ushort)334, MessageTypes.GetRequest | MessageTypes.SetRequest)]
    [TkMessageClassifier((ushort)335, MessageTypes.GetResponse | MessageTypes.SetResponse)]
    public class TkOltIgmpGlobalProvisioning : TkMessage
    {
        /// <summary>
        /// As a UInt16, the OLT-wide group limit tops out at 65535.
        /// </summary>
        [MessageField(PackAttributes.Value)]
        [Comment("Maximum number of IGMP groups OLT-wide")]
        public UInt16 maxGroups;

        /// <summary>
        /// The pool is expressed in kbps, so 1000000 means 1 Gbps; a UInt32 allows up to about 4.29
        /// Tbps.
        /// </summary>
        [MessageField(PackAttributes.Value)]
        [Comment("Global bandwidth pool size in kbps")]
        public UInt32 globalBwPool;

        [MessageField(PackAttributes.Value)]
        [Comment("Global IGMP options")]
        public TkOltIgmpGlobalOption options;
    }


    /// <summary>
    /// Multicast group provisioning options (per-domain)
    /// </summary>
    [Comment("Manage OLT IGMP proxy provisioning per-domain")]
    [TkMessageClassifier((ushort)336, MessageTypes.GetRequest | MessageTypes.SetRequest)]
    [TkMessageClassifier((ushort)337, MessageTypes.GetResponse | MessageTypes.SetResponse)]
    [TkMessageClassifier((ushort)338, MessageTypes.DeleteMessage)]
    public class TkOltIgmpProvisioning : TkMessage
    {
        /// <summary>
        /// The domain ID is the only Label field, so it selects which domain a get, set or delete
        /// applies to.
        /// </summary>
        [MessageField(PackAttributes.Label)]
        [Comment("User-specified domain ID")]
        public UInt16 domainId;

        /// <summary>
        /// Being 32 bits wide, the bitmap can mark at most 32 ports.
        /// </summary>
        [MessageField(PackAttributes.Value)]
        [Comment("Bitmap of affected NNI ports")]
        public UInt32 nniPortBitmap;

        /// <summary>
        /// Like the NNI bitmap, 32 bits limit it to at most 32 EPON ports.
        /// </summary>
        [MessageField(PackAttributes.Value)]
        [Comment("Bitmap of affected EPON ports")]
        public UInt32 eponPortBitmap;

        [MessageField(PackAttributes.Value)]
        [Comment("Minimum guaranteed bandwidth")]
        public UInt32 minBw;

        [MessageField(PackAttributes.Value)]
        [Comment("Maximum allotted bandwidth")]
        public UInt32 maxBw;

        [MessageField(PackAttributes.Value)]
        [Comment("Default per-channel bandwidth")]
        public UInt32 defaultBw;

        /// <summary>
        /// Paired with minGroups below; both are UInt16, so each ranges from 0 to 65535.
        /// </summary>
        [MessageField(PackAttributes.Value)]
        [Comment("Maximum number of IGMP groups")]
        public UInt16 maxGroups;

        [MessageField(PackAttributes.Value)]
        [Comment("Minimum number of reserved IGMP groups")]
        public UInt16 minGroups;

        [MessageField(PackAttributes.Value)]
        [Comment("Number of times to duplicate messages")]
        public UInt16 robustnessCount;

        /// <summary>
        /// In 10 ms units, a value of 100 queries once per second, and the largest value, 65535, is
        /// about 655 seconds.
        /// </summary>
        [MessageField(PackAttributes.Value)]
        [Comment("How often to perform a general query (units: 10ms)")]
        public UInt16 generalQueryInterval;

        /// <summary>
        /// In the same 10 ms units, a value of 50 waits half a second for responses.
        /// </summary>
        [MessageField(PackAttributes.Value)]
        [Comment("When sending query, wait this long for query responses (units: 10ms)")]
        public UInt16 generalQueryResponseTimeout;

        /// <summary>
        /// In 100 ms units, a value of 100 places a 10 second maximum response time in each query.
        /// </summary>
        [MessageField(PackAttributes.Value)]
        [Comment("When sending query, use this value as the maximum response time in the query message. (uints: 100ms)")]
        public UInt16 generalQueryResponseWindow;

        [MessageField(PackAttributes.Value)]
        [Comment("Number of startup queries to perform")]
        public UInt16 startQueryCount;

        [MessageField(PackAttributes.Value)]
        [Comment("How often to send startup queries")]
        public UInt16 startQueryInterval;

        [MessageField(PackAttributes.Value)]
        [Comment("How many queries to send after a leave")]
        public UInt16 lastMemQueryCount;

        [MessageField(PackAttributes.Value)]
        [Comment("Frequency of LMQC queries")]
        public UInt16 lastMemQueryInterval;


        /// <summary>
        /// Uses the same 100 ms units as the general query window; for example, 10 means one
        /// second.
        /// </summary>
        [MessageField(PackAttributes.Value)]
        [Comment("When sending query, use this value as the maximum response time in the query message. (uints: 100ms)")]
        public UInt16 lastMemQueryResponseWindow;

        [MessageField(PackAttributes.Value)]
        [Comment("Retransmit count")]
        public UInt16 rexmitCount;

        [MessageField(PackAttributes.Value)]
        [Comment("Retransmit interval")]
        public UInt16 rexmitInterval;

        [MessageField(PackAttributes.Value)]
        [Comment("Optional behavior configuration")]
        public TkOltIgmpOptions optionBits;

        [MessageField(PackAttributes.Value)]
        [Comment("When proxy sends frames, uses this value as IP V4 address")]
        public TkIpV4Addr proxyIPv4Addr;

        [MessageField(PackAttributes.Value)]
        [Comment("When proxy sends frames, uses this value as IP V6 address")]
        public TkIpV6Addr proxyIPv6Addr;

    }

    /// <summary>
    /// Each entry nests its own group label, so every group carries its own field list alongside
    /// its bandwidth and source ports.
    /// </summary>
    [Comment("A single group entry for the per-group IGMP info message")]
    public class TkOltIgmpPerGroupEntry : TkAutoConstruct
    {
        [MessageField(PackAttributes.List)]
        [Comment("Multicast group in question")]
        public TkMulticastGroupLabel group;

        [MessageField(PackAttributes.List)]
        [Comment("Multicast group bandwidth")]
        public UInt32 bandwidth;

        /// <summary>
        /// A 32-bit bitmap, so it can mark at most 32 source NNI ports for the group.
        /// </summary>
        [MessageField(PackAttributes.List)]
        [Comment("Source NNI port bitmap")]
        public UInt32 nniPortBitmap;
    }

}
