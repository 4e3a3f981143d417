/*
 * Describes StatId to the framework as a statistics structure whose two fields, Val and Flags, are
 * listed in the order Pack writes them.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    class StatIdDescriptor : StructureDescriptor<StatId>
    {
        public StatIdDescriptor()
            : base(
                "StatId",
                "Stat ID",
                "Ixnedex statistic identifier with flags",
                Categories.Statistics)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Builds new descriptor instances on each call.
            return new IFieldDescriptor[] {
                new StatId_ValFieldDescriptor(),
                new StatId_FlagsFieldDescriptor()
            };
        }
    }
}
