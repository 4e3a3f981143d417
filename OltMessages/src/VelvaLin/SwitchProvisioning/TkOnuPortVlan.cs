/*
 * Get and set message for one ONU port's VLAN configuration. The port label is packed with Relay
 * and Inject, followed by options, ingress and egress policies, the default tag and a membership
 * table.
 */
using AutoPacker;
using MeldeRo;

namespace VelvaLin.SwitchProvisioning
{
    [TkMessageClassifier(205, MessageTypes.GetReqMsg)]
    [TkMessageClassifier(206, MessageTypes.SetReqMsg)]
    [Comment("ONU (switch) port VLAN")]
    public class TkOnuPortVlan : TkMessage
    {
        [Comment("Target ONU port")]
        [MessageField(PackAttributes.Relay | PackAttributes.Inject)]
        public TkPortLabel onuPort;
        [Comment("VLAN options bitmap")]
        [MessageField(PackAttributes.EverythingButRelay)]
        public TkOnuPortVlanOptions opts;
        [Comment("Ingress forwarding policy")]
        [MessageField(PackAttributes.EverythingButRelay)]
        public TkOnuPortVlanPolicy ingressPolicy;
        [Comment("Egress forwarding policy")]
        [MessageField(PackAttributes.EverythingButRelay)]
        public TkOnuPortVlanPolicy egressPolicy;
        [Comment("Port default VLAN tag")]
        [MessageField(PackAttributes.EverythingButRelay)]
        public TkVlanTag portDefaultVlan;
        [Comment("Table of VLAN domain membership")]
        [MessageField(PackAttributes.EverythingButRelay)]
        public readonly TkCountListU16<TkOnuPortVlanSingle> vlans;
    }
}
