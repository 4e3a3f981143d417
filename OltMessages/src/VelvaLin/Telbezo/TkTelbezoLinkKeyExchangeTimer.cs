/*
 * Declares an obsolete message that gets (0x0e6) or sets (0x0e7) the key exchange timer of one
 * link. Obsolete makes the compiler warn wherever the class is used.
 */
using System;
using MeldeRo;
using AutoPacker;

namespace VelvaLin.Telbezo
{
    /// <summary>
    /// Get/Set key exchange timer parameters
    /// </summary>
    [TkMessageClassifier(0x0e6, MessageTypes.GetMessageBits)]
    [TkMessageClassifier(0x0e7, MessageTypes.SetMessageBits)]
    [Comment("Manage TELBEZO key exchange timer parameters")]
    [Obsolete]
    public class TkTelbezoLinkKeyExchangeTimer : TkMessage
    {
        [MessageField(PackAttributes.LocationLabel)]
        [Comment("Target link MAC address")]
        public TkMacAddr targetLink;

        [MessageField(PackAttributes.AlwaysInclude)]
        [Comment("Seconds between key exchanges -- set to 0 to disable churning")]
        public ushort timer;
    }
}
