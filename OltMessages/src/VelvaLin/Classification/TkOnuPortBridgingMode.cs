/*
 * Declares the message that sets an ONU port's bridging mode, keyed by the port label and
 * registered under a send ID and a set-or-response ID. It carries the learned entry limit, age
 * limit, forwarding mode and a minimum learning limit.
 */
using System;
using MeldeRo;
using AutoPacker;

namespace VelvaLin.Classification
{
    [TkMessageClassifier(0x0030, MessageTypes.SendMessage)]
    [TkMessageClassifier(0x0031, MessageTypes.SetMessage | MessageTypes.Response)]
    [Comment("Onu bridging mode")]
    public class TkOnuPortBridgingMode : TkMessage
    {
        [MessageField(PackAttributes.RxGetKey | PackAttributes.TxSetKey)]
        [Comment("ONU port to set bridging mode on")]
        public TkPortLabel port;
        [MessageField(PackAttributes.RxInclude | PackAttributes.TxSetValue)]
        [Comment("Learned entry limit")]
        public UInt16 learnLimit;
        [MessageField(PackAttributes.RxInclude | PackAttributes.TxSetValue)]
        [Comment("Age limit, units of (TK3721: 8.75ms, TK3723: 10ms)")]
        public UInt16 ageLimit;
        [MessageField(PackAttributes.RxInclude | PackAttributes.TxSetValue)]
        [Comment("Forwarding mode")]
        public TkOnuForwardMode fwMode;
        /// <summary>
        /// Only this last field carries MessageContinueOnlyIfDataLeft(2), and the 2 matches the
        /// size of its UInt16 value.
        /// </summary>
        [MessageField(PackAttributes.RxInclude | PackAttributes.TxSetValue)]
        [MessageContinueOnlyIfDataLeft(2)]
        [Comment("Minimum guaranteed learning entries per port")]
        public UInt16 minLearnLimit;
    }
}
