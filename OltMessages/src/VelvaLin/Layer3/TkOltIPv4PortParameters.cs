using System;
using MeldeRo;
using AutoPacker;
using Utilities;

namespace VelvaLin.Layer3
{
    /// <summary>
    /// Tracks IPv4 messages and how they are converted into Layer2 frames being sent to OLT
    /// </summary>
    [Comment("Manage IPv4 parameters per OLT LNP port")]
    [TkMessageClassifier((ushort)519, MessageTypes.GetRequest | MessageTypes.SetRequest)]
    [TkMessageClassifier((ushort)520, MessageTypes.GetResponse | MessageTypes.SetResponse)]
    public class TkOltIPv4PortParameters : TkMessage
    {
        /// <summary>
        /// The label field picks which LNP port the IPv4 source address applies to; request and
        /// response share this layout, so field order must stay fixed.
        /// </summary>
        [MessageField(PackAttributes.Label)]
        [Comment("Target OLT LNP port")]
        public TkPortLabel lnpPort;

        [MessageField(PackAttributes.Value)]
        [Comment("IPv4 source address")]
        public TkIpV4Addr sa;

        /// <summary>
        /// Sent as eight bytes of zero; dropping the field would shift the packed layout.
        /// </summary>
        [MessageField(PackAttributes.Value)]
        [Comment("Reserved -- set to 0")]
        public UInt64 reserved;
    }
}
