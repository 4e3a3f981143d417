/*
 * One entry of the port ingress policing rate list, pairing a set of traffic types with a maximum
 * rate.
 */
using System;

using AutoPacker;

namespace VelvaLin.SwitchProvisioning
{
    [Comment("Single ingress rate level")]
    public class TkOnuIngressRateLevel : TkAutoConstruct
    {
        [Comment("Types of traffic to control")]
        [MessageField(PackAttributes.EverythingButRelay)]
        public TkOnuTrafficType trafficTypes;
        [Comment("Maximum data rate")]
        [MessageField(PackAttributes.EverythingButRelay)]
        public uint maxRate;
    }
}
