/*
 * Exposes a multicast VLAN switch entry to the message framework. The structure descriptor returns
 * two field descriptors, one per VlanTag property, in the same order the entry's Pack and Unpack
 * handle them. Each field descriptor keeps no state and forwards get and set to the entry. The
 * entry's setters reject null with ArgumentNullException and skip the change event when the new
 * tag compares == to the current one.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    #region TelbezoOnuMulticastVlanSwitchEntry Class
    /// <summary>
    /// TELBEZO ONU Multicast VLAN Switch Entry
    /// </summary>
    internal class TelbezoOnuMulticastVlanSwitchEntryDescriptor : StructureDescriptor<TelbezoOnuMulticastVlanSwitchEntry>
    {
        public TelbezoOnuMulticastVlanSwitchEntryDescriptor()
            : base("TelbezoOnuMulticastVlanSwitchEntry", "TELBEZO ONU Multicast VLAN Switch Entry",
                "Telbezo ONU Multicast Vlan Switching Table",
                Categories.Telbezo, null)
        {
        }

        /// <summary>
        /// Returns the field descriptors for this message converter.
        /// </summary>
        /// <returns>Enurmable of the field descriptors for this message converter.</returns>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Every call returns new instances. MulticastVlan comes before IptvUserVlan, as on the
            // wire. Each tag counts two bytes, so a whole entry is four bytes.
            return new IFieldDescriptor[]
                       {
                           new TelbezoOnuMulticastVlanSwitchEntry_MulticastVlanFieldDescriptor(),
                           new TelbezoOnuMulticastVlanSwitchEntry_IptvUserVlanFieldDescriptor()
                       };
        }
    }

    /// <summary>
    /// Multicast VLAN
    /// </summary>
    internal class TelbezoOnuMulticastVlanSwitchEntry_MulticastVlanFieldDescriptor : FieldDescriptor<VlanTag, TelbezoOnuMulticastVlanSwitchEntry>
    {
        public TelbezoOnuMulticastVlanSwitchEntry_MulticastVlanFieldDescriptor()
            : base("MulticastVlan", "Multicast VLAN", "Multicast Vlan")
        { }

        public override VlanTag GetValue(TelbezoOnuMulticastVlanSwitchEntry parent)
        {
            return parent.MulticastVlan;
        }

        public override void SetValue(TelbezoOnuMulticastVlanSwitchEntry parent, VlanTag value)
        {
            // A null tag throws ArgumentNullException from the entry's setter.
            parent.MulticastVlan = value;
        }
    }

    /// <summary>
    /// IPTV User VLAN
    /// </summary>
    internal class TelbezoOnuMulticastVlanSwitchEntry_IptvUserVlanFieldDescriptor : FieldDescriptor<VlanTag, TelbezoOnuMulticastVlanSwitchEntry>
    {
        public TelbezoOnuMulticastVlanSwitchEntry_IptvUserVlanFieldDescriptor()
            : base("IptvUserVlan", "IPTV User VLAN", "IPTV User Vlan")
        { }

        public override VlanTag GetValue(TelbezoOnuMulticastVlanSwitchEntry parent)
        {
            return parent.IptvUserVlan;
        }

        public override void SetValue(TelbezoOnuMulticastVlanSwitchEntry parent, VlanTag value)
        {
            // The setter checks are the same as for MulticastVlan, and a changed value raises
            // PropertyChanged with the name IptvUserVlan.
            parent.IptvUserVlan = value;
        }
    }
    #endregion
}
