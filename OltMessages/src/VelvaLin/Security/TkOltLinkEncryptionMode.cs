/*
 * Per-link version of the default encryption message, with the same mode and timeout fields but a
 * link MAC as target. The timeout is a ushort, so it can be at most 65535 seconds.
 */
using AutoPacker;
using MeldeRo;

namespace VelvaLin.Security
{
    [TkMessageClassifier(139, MessageTypes.GetReqMsg)]
    [TkMessageClassifier(140, MessageTypes.SetReqMsg)]
    [Comment("Manage encryption mode and key exchange timeout for link")]
    public class TkOltLinkEncryptionMode : TkMessage
    {
        [Comment("Target link MAC address")]
        [MessageField(PackAttributes.Relay | PackAttributes.Inject)]
        public TkMacAddr targetLink;
        [Comment("Mode to put the link into")]
        [MessageField(PackAttributes.EverythingButRelay)]
        public TkEncryptMode mode;
        [Comment("Key exchange timeout for mode (seconds)")]
        [MessageField(PackAttributes.EverythingButRelay)]
        public ushort keyExchangeTimeout;
    }
}
