/*
 * Describes an IPTV VLAN entry to the message framework as two VLAN tag fields, multicast VLAN
 * first and IPTV user VLAN second. Both field descriptors read and write through the entry's
 * properties, which reject null and ignore a value equal to the current one.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoIptvVlanEntryDescriptor : StructureDescriptor<TelbezoIptvVlanEntry>
    {
        public TelbezoIptvVlanEntryDescriptor()
            : base("TelbezoIptvVlanEntry", "TELBEZO IPTV VLAN Entry", "", Categories.Misc, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Order matches Pack, which writes the multicast tag before the user tag.
            var retVal = new IFieldDescriptor[2];
            retVal[0] = new TelbezoIptvVlanEntry_MulticastVlanFieldDescriptor();
            retVal[1] = new TelbezoIptvVlanEntry_IptvUserVlanFieldDescriptor();

            return retVal;
        }
    }

    internal class TelbezoIptvVlanEntry_MulticastVlanFieldDescriptor : FieldDescriptor<Utilities.VlanTag, TelbezoIptvVlanEntry>
    {
        public TelbezoIptvVlanEntry_MulticastVlanFieldDescriptor()
            : base("MulticastVlan", "Multicast VLAN", "")
        {
        }

        public override Utilities.VlanTag GetValue(TelbezoIptvVlanEntry parent)
        {
            return parent.MulticastVlan;
        }

        public override void SetValue(TelbezoIptvVlanEntry parent, Utilities.VlanTag value)
        {
            // A null tag raises ArgumentNullException through the entry's setter.
            parent.MulticastVlan = value;
        }
    }

    internal class TelbezoIptvVlanEntry_IptvUserVlanFieldDescriptor : FieldDescriptor<Utilities.VlanTag, TelbezoIptvVlanEntry>
    {
        public TelbezoIptvVlanEntry_IptvUserVlanFieldDescriptor()
            : base("IptvUserVlan", "IPTV User VLAN", "")
        {
        }

        public override Utilities.VlanTag GetValue(TelbezoIptvVlanEntry parent)
        {
            return parent.IptvUserVlan;
        }

        public override void SetValue(TelbezoIptvVlanEntry parent, Utilities.VlanTag value)
        {
            // Same rules as the multicast setter: null is rejected and an unchanged value raises
            // no event.
            parent.IptvUserVlan = value;
        }
    }
}
