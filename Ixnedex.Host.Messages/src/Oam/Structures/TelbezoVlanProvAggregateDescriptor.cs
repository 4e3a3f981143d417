/*
 * Describes TelbezoVlanProvAggregate to the framework by its name, display name, Misc category and
 * three field descriptors.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

#pragma warning disable 1591 // Disable missing doc comment warnings. Justification: Auto-generated Descriptor.
namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoVlanProvAggregateDescriptor : StructureDescriptor<TelbezoVlanProvAggregate>
    {
        public TelbezoVlanProvAggregateDescriptor()
            : base("TelbezoVlanProvAggregate", "TELBEZO VLAN Prov Aggregate", "", Categories.Misc, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The order follows Pack: the default VLAN, then the ushort table count, then each
            // table. TablesCount has no setter on the structure and is computed from Tables.Count.
            return new IFieldDescriptor[]
                       {
                           new TelbezoVlanProvAggregate_DefaultVlanFieldDescriptor(),
                           new TelbezoVlanProvAggregate_TablesCountFieldDescriptor(),
                           new TelbezoVlanProvAggregate_TablesFieldDescriptor(),
                       };
        }
    }
}
#pragma warning restore 1591 // Restore missing doc comment warnings.
