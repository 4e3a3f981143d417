/*
 * Gets or sets the VLAN configuration of one ONU port: ingress and egress policies, a default tag
 * and a counted list of per-VLAN settings. Construction stamps the get-request type and sizes the
 * list to four entries through SetNumberOfVlans, which passes the count field's name to
 * ICanGetSetLengthHelper. MessageData walks the list up to NumberOfVlans and prints tags in
 * four-digit hex. Each SwManageOnuPortVlanConfig entry is a PackedClass holding two tags, two tag
 * modifications and a flags byte.
 */
using System;
using System.Reflection;
using AutoPacker;
using Utilities;

namespace OltMessages
{
    public class SwManageOnuPortVlan : AutoPackMessage, ICanSetCountAndArrayLength, IGetMessage, ISetMessage
    {
        [MessageField(PackAttributes.LittleEndian | PackAttributes.Networkable | PackAttributes.Read | PackAttributes.Write | PackAttributes.Label | PackAttributes.Addressable)]
        public PortLabel OnuPortLabel = PortLabel.Default;

        [MessageField(PackAttributes.LittleEndian | PackAttributes.Networkable | PackAttributes.Read | PackAttributes.Write)]
        public ushort reserved;

        [MessageField(PackAttributes.LittleEndian | PackAttributes.Networkable | PackAttributes.Read | PackAttributes.Write)]
        public OnuPortVlanIngressOpt ingressOpt;

        [MessageField(PackAttributes.LittleEndian | PackAttributes.Networkable | PackAttributes.Read | PackAttributes.Write)]
        public OnuPortVlanEgressOpt egressOpt;

        [MessageField(PackAttributes.LittleEndian | PackAttributes.Networkable | PackAttributes.Read | PackAttributes.Write)]
        public ushort portDefaultVlanTag;

        /// <summary>
        /// Two bytes wide, unlike the single-byte count fields used elsewhere in these messages.
        /// </summary>
        [MessageField(PackAttributes.LittleEndian | PackAttributes.Networkable | PackAttributes.Read | PackAttributes.Write | PackAttributes.CountField)]
        public ushort NumberOfVlans;

        [MessageField(PackAttributes.LittleEndian | PackAttributes.Networkable | PackAttributes.Read | PackAttributes.Write)]
        public SwManageOnuPortVlanConfig[] VlanConfig = new SwManageOnuPortVlanConfig[0];

        public SwManageOnuPortVlan()
        {
            SetToGetMessage();
            SetNumberOfVlans(4);
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the label is set only after the get type and
        /// the four-entry list are in place.
        /// </summary>
        public SwManageOnuPortVlan(PortLabel port)
            : this()
        {
            OnuPortLabel = port;
        }

        /// <summary>
        /// Passes the count field's name, and ICanGetSetLengthHelper does the resizing.
        /// </summary>
        public void SetNumberOfVlans(int num)
        {
            SetLength("NumberOfVlans", num);
        }

        public void SetLength(FieldInfo fiToSet, int newLength)
        {
            ICanGetSetLengthHelper.SetLength(this, fiToSet, newLength);
        }

        public void SetLength(string countFieldName, int newLength)
        {
            ICanGetSetLengthHelper.SetLength(this, countFieldName, newLength);
        }

        public void SetToSetMessage()
        {
            this.SetType(MessageTypes.ConfigurationActionRequest, MessageIds.SetOnuPortVlan);
        }

        public void SetToGetMessage()
        {
            this.SetType(MessageTypes.Request, MessageIds.GetOnuPortVlan);
        }

        /// <summary>
        /// The reserved field prints under the options bitmap heading. Tags use X4, so a default
        /// tag of 100 prints as 0064.
        /// </summary>
        public override string MessageData()
        {
            string ret = ""
                + "VLAN Options Bitmap\t: " + reserved
                + "\nIngress Policy\t\t: " + ingressOpt
                + "\nEgress Policy\t\t: " + egressOpt
                + "\nDefault VLAN Tag\t\t: " + portDefaultVlanTag.ToString("X4")
                + "\nNumber of VLANs\t\t: " + NumberOfVlans
                + "\n\n"
                ;
            // Indexes VlanConfig up to NumberOfVlans, so the array must hold at least that many
            // entries. VLANs print 1-based.
            for (int i = 0; i < NumberOfVlans; i++)
            {
                ret = ret
                    + "\tVLAN " + (i + 1) + "\t\t\t\t:"
                    + "\n\t\tIngress VLAN Tag\t\t: " + VlanConfig[i].IngressVlanTag.ToString("X4")
                    + "\n\t\tTranslated VLAN Tag\t: " + VlanConfig[i].TranslatedVlanTag.ToString("X4")
                    + "\n\t\tIngress Tag Modification\t: " + VlanConfig[i].ingressMod
                    + "\n\t\tEgress Tag Modification\t: " + VlanConfig[i].egressMod
                    + "\n\t\tFlags\t\t\t: " + VlanConfig[i].Flags
                    + "\n\n"
                    ;
            }
            return ret;
        }
    }

    public class SwManageOnuPortVlanConfig : PackedClass
    {
        public ushort IngressVlanTag;
        public ushort TranslatedVlanTag;
        public OnuPortVlanTagMod ingressMod;
        public OnuPortVlanTagMod egressMod;
        public byte Flags;
    }
}
