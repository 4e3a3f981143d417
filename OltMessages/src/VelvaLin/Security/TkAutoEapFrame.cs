/*
 * Declares an automated OLT-to-utility message built on TkAutonomousMessage. Both fields are
 * serialized, and the frame is a readonly continuous byte list shown as hex, so the list cannot be
 * reassigned.
 */
using System;

using AutoPacker;
using MeldeRo;

namespace VelvaLin.Security
{
    [TkMessageClassifier(32771, MessageTypes.OltToMeldeRoUtility | MessageTypes.Automated)]
    [Comment("Sent by the OLT when an EAP frame is encountered")]
    public class TkAutoEapFrame : TkAutonomousMessage
    {
        [Comment("Logical link associated with the frame")]
        [MessageField(PackAttributes.Serialized)]
        public TkMacAddr link;
        [Comment("EAP frame (variable length)")]
        [MessageField(PackAttributes.Serialized)]
        [DisplayInfo(DisplayModeInfo.AsHex)]
        public readonly TkContinuousList<Byte> frame;
    }
}
