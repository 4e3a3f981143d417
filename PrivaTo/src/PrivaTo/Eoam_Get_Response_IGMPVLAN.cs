/*
 * Describes the reply to the ONU IGMP VLAN get: an action byte, a CountField byte vlanCount, then
 * the vlans array. Each OnuIgmpVlan entry is a group limit byte and two VlanTag values.
 */
using AutoPacker;
using Utilities;

namespace PrivaTo
{
    [OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrOnuIgmpVlan)]
    public class BeltaraExtGetResponseOnuIgmpVlan : BeltaraExtGetResponse
    {
        [MessageField()]
        public byte actionForUnmanGrp;

        /// <summary>
        /// Nothing here sets vlanCount from vlans. OnuQueueConfig.SetQueues, by contrast, sets its
        /// CountField from the array length.
        /// </summary>
        [MessageField(PackAttributes.CountField)]
        public byte vlanCount;

        [MessageField()]
        public OnuIgmpVlan[] vlans = new OnuIgmpVlan[]{};
    }

    public class OnuIgmpVlan : AutoPackable
    {
        [MessageField()]
        public byte maxAllowedGroups;

        [MessageField()]
        public VlanTag eponVlan = new VlanTag();

        [MessageField()]
        public VlanTag userVlan = new VlanTag();
    }
}
