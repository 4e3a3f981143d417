/*
 * Registers TelbezoOnuPortVlanTrunk with the message framework under the Telbezo category and
 * exposes its three fields through descriptors. Each descriptor forwards to the matching property,
 * so framework writes get the setters' change notification and checks. For Trunk, this means a
 * replacement list must be non-null and carry the same entry bounds. The Trunk descriptor also
 * supplies list metadata, so the framework can treat it as a list of TelbezoOnuPortVlanTrunkTable
 * entries.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class TelbezoOnuPortVlanTrunkDescriptor : StructureDescriptor<TelbezoOnuPortVlanTrunk>
    {
        public TelbezoOnuPortVlanTrunkDescriptor() :
            base(
                "TelbezoOnuPortVlanTrunk",
                "Telbezo Onu Port Vlan Trunk",
                "Port VLAN Trunk",
                Categories.Telbezo,
                null)
        {
        }

        /// <summary>
        /// The order EtherType, VlanTag, Trunk matches the order the structure packs its own
        /// fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            var ret = new IFieldDescriptor[] {
                new TelbezoOnuPortVlanTrunk_EtherTypeFieldDescriptor(),
                new TelbezoOnuPortVlanTrunk_VlanTagFieldDescriptor(),
                new TelbezoOnuPortVlanTrunk_TrunkFieldDescriptor(),
            };
            return ret;
        }
    }

    /// <summary>
    /// A plain UInt16 passthrough to the default EtherType.
    /// </summary>
    internal class TelbezoOnuPortVlanTrunk_EtherTypeFieldDescriptor : FieldDescriptor<UInt16, TelbezoOnuPortVlanTrunk>
    {
        public TelbezoOnuPortVlanTrunk_EtherTypeFieldDescriptor() :
            base(
                "EtherType",
                "Ether Type",
                "Default Ethernet Type")
        {
        }

        public override UInt16 GetValue(TelbezoOnuPortVlanTrunk parent)
        {
            return parent.EtherType;
        }

        public override void SetValue(TelbezoOnuPortVlanTrunk parent, UInt16 value)
        {
            parent.EtherType = value;
        }
    }

    /// <summary>
    /// Exposes the live default tag. Setting null throws in the property setter.
    /// </summary>
    internal class TelbezoOnuPortVlanTrunk_VlanTagFieldDescriptor : FieldDescriptor<Utilities.VlanTag, TelbezoOnuPortVlanTrunk>
    {
        public TelbezoOnuPortVlanTrunk_VlanTagFieldDescriptor() :
            base(
                "VlanTag",
                "Vlan Tag",
                "Default Vlan Tag")
        {
        }

        public override Utilities.VlanTag GetValue(TelbezoOnuPortVlanTrunk parent)
        {
            return parent.VlanTag;
        }

        public override void SetValue(TelbezoOnuPortVlanTrunk parent, Utilities.VlanTag value)
        {
            parent.VlanTag = value;
        }
    }

    /// <summary>
    /// The list type in this descriptor must match the property type so GetValue and SetValue can
    /// hand the BoundedList through unchanged.
    /// </summary>
    internal class TelbezoOnuPortVlanTrunk_TrunkFieldDescriptor : FieldDescriptor<BoundedList<TelbezoOnuPortVlanTrunkTable>, TelbezoOnuPortVlanTrunk>
    {
        public TelbezoOnuPortVlanTrunk_TrunkFieldDescriptor() :
            base(
                "Trunk",
                "Trunk",
                "TELBEZO 2.1 VLAN Trunk Table")
        {
        }

        /// <summary>
        /// Identifies the element type as TelbezoOnuPortVlanTrunkTable. All four constructor
        /// arguments are passed as null.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<TelbezoOnuPortVlanTrunkTable>(null, null, null, null);
        }

        public override BoundedList<TelbezoOnuPortVlanTrunkTable> GetValue(TelbezoOnuPortVlanTrunk parent)
        {
            return parent.Trunk;
        }

        /// <summary>
        /// Goes through the Trunk setter, so a null list or one with different
        /// Minimum/MaximumEntries throws.
        /// </summary>
        public override void SetValue(TelbezoOnuPortVlanTrunk parent, BoundedList<TelbezoOnuPortVlanTrunkTable> value)
        {
            parent.Trunk = value;
        }
    }
}
