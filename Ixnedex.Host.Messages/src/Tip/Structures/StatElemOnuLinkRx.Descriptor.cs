/*
 * Describes the StatElemOnuLinkRx structure in the Statistics category and lists Element as its
 * only field. The group classifier is not among the fields.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class StatElemOnuLinkRxDescriptor : StructureDescriptor<StatElemOnuLinkRx>
    {
        public StatElemOnuLinkRxDescriptor()
            : base("StatElemOnuLinkRx", "Stat Elem ONU Link Rx", "Uniquely identifies a statistic in the group 'OnuLinkRx'", Categories.Statistics)
        {

        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new[] {
				new StatElemOnuLinkRx_ElementFieldDescriptor(),
            };
        }
    }
}
