/*
 * Describes the IPMC group info reply: a CountField byte groupCount, then an array of OnuIgmpGroup
 * entries. Each entry is a port bitmap, a group IP address and a VLAN tag, all marked as bit
 * fields.
 */
using AutoPacker;
using Utilities;

namespace PrivaTo
{
    [OamBeltaraVarSetRespActionLeafClassifier(BeltaraActions.OamExtActGetIpmcGroupInfo)]
    public class BeltaraVarSetRespActGetIpmcGroupInfo : BeltaraExtSetRespAction
    {
        [MessageField(PackAttributes.CountField)]
        public byte groupCount;

        [MessageField()]
        public OnuIgmpGroup[] grps = new OnuIgmpGroup[]{};
    }

    public class OnuIgmpGroup : AutoPackable
    {
        [MessageField(PackAttributes.BitField)]
        public OnuIgmpGroupBitmap ports;

        [MessageField(PackAttributes.BitField)]
        public IpAddress grp = IpAddress.Default;

        [MessageField(PackAttributes.BitField)]
        public VlanTag vlan = new VlanTag();

        /// <summary>
        /// Leaves ports at its type's default, grp at IpAddress.Default and vlan as a new VlanTag.
        /// </summary>
        public OnuIgmpGroup()
        {
        }

        public OnuIgmpGroup(IpAddress grp, OnuIgmpGroupBitmap ports, VlanTag vlan)
        {
            this.grp = grp;
            this.ports = ports;
            this.vlan = vlan;
        }
    }
}
