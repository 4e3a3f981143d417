/*
 * Same shape as the automated EAP-frame message under a different classifier: a serialized link
 * followed by a readonly, hex-displayed continuous byte list holding the frame.
 */
using System;

using AutoPacker;
using MeldeRo;

namespace VelvaLin.Security
{
    [TkMessageClassifier(32773, MessageTypes.OltToMeldeRoUtility | MessageTypes.Automated)]
    [Comment("Sent by the OLT when an EAPOL frame is received with an SA that does not match an ONU link MAC")]
    public class TkAutoEthernetFrameAlert : TkAutonomousMessage
    {
        [Comment("Logical link associated with the frame")]
        [MessageField(PackAttributes.Serialized)]
        public TkMacAddr link;
        [Comment("Ethernet frame (variable length)")]
        [MessageField(PackAttributes.Serialized)]
        [DisplayInfo(DisplayModeInfo.AsHex)]
        public readonly TkContinuousList<Byte> frame;
    }
}
