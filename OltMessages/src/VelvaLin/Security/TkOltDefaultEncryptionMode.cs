/*
 * Get and set message for port-wide encryption defaults. The EPON port label is packed with Relay
 * and Inject, while mode and timeout use every attribute except Relay. The per-link variant
 * targets a MAC address instead.
 */
using AutoPacker;
using MeldeRo;

namespace VelvaLin.Security
{
    [TkMessageClassifier(392, MessageTypes.GetReqMsg)]
    [TkMessageClassifier(393, MessageTypes.SetReqMsg)]
    [Comment("Manage encryption mode and key exchange timeout defaults")]
    public class TkOltDefaultEncryptionMode : TkMessage
    {
        [Comment("Target OLT EPON port")]
        [MessageField(PackAttributes.Relay | PackAttributes.Inject)]
        public TkPortLabel targetPort;
        [Comment("Mode to put the link into")]
        [MessageField(PackAttributes.EverythingButRelay)]
        public TkEncryptMode mode;
        [Comment("Key exchange timeout for mode (seconds)")]
        [MessageField(PackAttributes.EverythingButRelay)]
        public ushort keyExchangeTimeout;
    }
}
