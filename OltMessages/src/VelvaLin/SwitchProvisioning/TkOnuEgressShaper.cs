/*
 * Defines one shaper entry, a TkAutoConstruct nested inside the egress shaping parameters; every
 * field is packed with all attributes except Relay.
 */
using System;
using System.Collections.Generic;

using AutoPacker;

namespace VelvaLin.SwitchProvisioning
{
    [Comment("Single egress shaper")]
    public class TkOnuEgressShaper : TkAutoConstruct
    {
        [Comment("Queue bitmap to which shaping applies")]
        [MessageField(PackAttributes.EverythingButRelay)]
        public byte queueBmp;
        [Comment("Maximum data rate")]
        [MessageField(PackAttributes.EverythingButRelay)]
        public uint maxRate;
        [Comment("Max burst size")]
        [MessageField(PackAttributes.EverythingButRelay)]
        public ushort burstSize;
        [Comment("Scheduling algorithm")]
        [MessageField(PackAttributes.EverythingButRelay)]
        public TkOnuSchedAlgorithm schedAlgorithm;
        [Comment("Scheduling weights")]
        [MessageField(PackAttributes.EverythingButRelay)]
        [TkMaxLength(5)]
        public readonly TkCountListU8<byte> weights;
    }
}
