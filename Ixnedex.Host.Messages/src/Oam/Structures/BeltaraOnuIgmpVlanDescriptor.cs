/*
 * Describes BeltaraOnuIgmpVlan to the message framework as three field descriptors, listed in the
 * order the structure packs them: EponVlan, UserVlan and MaxAllowedGroups. Each descriptor reads
 * and writes through the matching property, so the property's change notification and null
 * rejection apply to edits made through the framework.
 */
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    class BeltaraOnuIgmpVlanDescriptor : StructureDescriptor<BeltaraOnuIgmpVlan>
    {
        /// <summary>
        /// No length field info is passed; the structure's packed length is a fixed 5 bytes.
        /// </summary>
        public BeltaraOnuIgmpVlanDescriptor()
            : base("BeltaraOnuIgmpVlan", "Beltara ONU IGMP Vlan", "", Categories.Misc, null)
        {
        }
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {  new BeltaraOnuIgmpVlan_EponVlanFieldDescriptor(),  new BeltaraOnuIgmpVlan_UserVlanFieldDescriptor(),  new BeltaraOnuIgmpVlan_MaxAllowedGroupsFieldDescriptor(), };
        }

    }

    class BeltaraOnuIgmpVlan_EponVlanFieldDescriptor : FieldDescriptor<VlanTag, BeltaraOnuIgmpVlan>
    {
        public BeltaraOnuIgmpVlan_EponVlanFieldDescriptor()
            : base("EponVlan", "EPON Vlan", "")
        {
        }
        public override VlanTag GetValue( BeltaraOnuIgmpVlan parent )
        {
            return parent.EponVlan;
        }
        public override void SetValue( BeltaraOnuIgmpVlan parent, VlanTag value )
        {
            // A null tag passed in here throws ArgumentNullException in the setter.
            parent.EponVlan = value;
        }
    }

    class BeltaraOnuIgmpVlan_UserVlanFieldDescriptor : FieldDescriptor<VlanTag, BeltaraOnuIgmpVlan>
    {
        public BeltaraOnuIgmpVlan_UserVlanFieldDescriptor()
            : base("UserVlan", "User Vlan", "")
        {
        }
        public override VlanTag GetValue( BeltaraOnuIgmpVlan parent )
        {
            return parent.UserVlan;
        }
        public override void SetValue( BeltaraOnuIgmpVlan parent, VlanTag value )
        {
            // The same null rule as for EponVlan applies through the UserVlan setter.
            parent.UserVlan = value;
        }
    }

    class BeltaraOnuIgmpVlan_MaxAllowedGroupsFieldDescriptor : FieldDescriptor<byte, BeltaraOnuIgmpVlan>
    {
        public BeltaraOnuIgmpVlan_MaxAllowedGroupsFieldDescriptor()
            : base("MaxAllowedGroups", "Max Allowed Groups", "")
        {
        }
        public override byte GetValue( BeltaraOnuIgmpVlan parent )
        {
            return parent.MaxAllowedGroups;
        }
        public override void SetValue( BeltaraOnuIgmpVlan parent, byte value )
        {
            // An unchanged limit returns early in the setter without notifying.
            parent.MaxAllowedGroups = value;
        }
    }
}
