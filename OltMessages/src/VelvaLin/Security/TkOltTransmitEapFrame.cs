/*
 * Asynchronous utility-to-OLT message: the link is packed with Relay and Inject, and the frame
 * bytes are a readonly continuous list packed with every attribute except Relay and shown as hex.
 */
using System;

using AutoPacker;
using MeldeRo;

namespace VelvaLin.Security
{
    [TkMessageClassifier(27, MessageTypes.MeldeRoUtilityToOlt | MessageTypes.Asynch)]
    [Comment("Transmits an EAP frame to the OLT")]
    public class TkOltTransmitEapFrame : TkMessage
    {
        [Comment("Target link")]
        [MessageField(PackAttributes.Relay | PackAttributes.Inject)]
        public TkMacAddr link;
        [Comment("Frame contents")]
        [MessageField(PackAttributes.EverythingButRelay)]
        [DisplayInfo(DisplayModeInfo.AsHex)]
        public readonly TkContinuousList<Byte> toSend;
    }
}
