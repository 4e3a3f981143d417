using System;
using AutoPacker;
using MeldeRo;

namespace VelvaLin.Telbezo
{
    /// <summary>
    /// Single queue set for the get/set link TELBEZO DBA parameters message
    /// </summary>
    [Comment("Single queue set for the get/set link TELBEZO DBA parameters message")]
    public class TkTelbezoDbaQueueSet : TkAutoConstruct
    {
        /// <summary>
        /// Bitmap of which of the following thresholds are to be used
        /// </summary>
        [Comment("Bitmap of which of the following thresholds are to be used")]
        [MessageField()]
        public byte reported = 0;
        /// <summary>
        /// Reporting thresholds 0-7
        /// </summary>
        [Comment("Reporting thresholds 0-7")]
        [TkFixedLength(8)]
        [MessageField()]
        public readonly TkFixedList<UInt16> thresholds;
    }
    /// <summary>
    /// Get/set TELBEZO DBA parameters per link
    /// </summary>
    [Comment("Get/set TELBEZO DBA parameters per link")]
    [TkMessageClassifier(226, MessageTypes.Get)]
    [TkMessageClassifier(227, MessageTypes.Set)]
    public class TkTelbezoLinkDba : TkMessage
    {
        /// <summary>
        /// Target link MAC address
        /// </summary>
        [Comment("Target link MAC address")]
        [MessageField(PackAttributes.Header)]
        public TkMacAddr targetMac;
        /// <summary>
        /// DBA queue sets
        /// </summary>
        [Comment("DBA queue sets")]
        [MessageField(PackAttributes.Payload)]
        public readonly TkCountListU8<TkTelbezoDbaQueueSet> qSets;
    }
}
