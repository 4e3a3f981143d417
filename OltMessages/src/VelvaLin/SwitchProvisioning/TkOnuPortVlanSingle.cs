/*
 * One row of the port VLAN membership table, pairing an ingress tag with its translated tag and
 * the tag modification for each direction.
 */
using System;

using AutoPacker;
using MeldeRo;

namespace VelvaLin.SwitchProvisioning
{
    [Comment("Single port VLAN information")]
    public class TkOnuPortVlanSingle : TkAutoConstruct
    {
        [Comment("Ingress VLAN tag")]
        [MessageField(PackAttributes.EverythingButRelay)]
        public TkVlanTag ingressVlan;
        [Comment("Translated VLAN tag")]
        [MessageField(PackAttributes.EverythingButRelay)]
        public TkVlanTag translatedVlan;
        [Comment("Ingress tag modification")]
        [MessageField(PackAttributes.EverythingButRelay)]
        public TkOnuPortVlanMod ingressMod;
        [Comment("Egress tag modification")]
        [MessageField(PackAttributes.EverythingButRelay)]
        public TkOnuPortVlanMod egressMod;
        [Comment("Reserved -- do not use")]
        [MessageField(PackAttributes.EverythingButRelay)]
        public byte reserved;
    }
}
