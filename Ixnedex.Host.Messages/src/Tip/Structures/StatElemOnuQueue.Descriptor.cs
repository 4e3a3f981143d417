/*
 * Describes the StatElemOnuQueue structure in the Statistics category with Element as its only
 * field. The group classifier is not listed.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class StatElemOnuQueueDescriptor : StructureDescriptor<StatElemOnuQueue>
    {
        public StatElemOnuQueueDescriptor()
            : base("StatElemOnuQueue", "Stat Elem ONU Queue", "Uniquely identifies a statistic in the group 'OnuQueue'", Categories.Statistics)
        {

        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new[] {
				new StatElemOnuQueue_ElementFieldDescriptor(),
            };
        }
    }
}
