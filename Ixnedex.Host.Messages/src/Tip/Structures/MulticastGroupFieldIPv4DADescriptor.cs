/*
 * Describes MulticastGroupFieldIPv4DA in the Igmp category. GetFields lists only Da, the field
 * this variant adds on top of the shared multicast group fields.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class MulticastGroupFieldIPv4DADescriptor : StructureDescriptor<MulticastGroupFieldIPv4DA>
    {
        public MulticastGroupFieldIPv4DADescriptor()
            : base("MulticastGroupFieldIPv4DA", "Multicast Group Field I Pv4 D A", "Multicast group field -- IPv4 Destination Address", Categories.Igmp, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]{
                new MulticastGroupFieldIPv4DA_DaFieldDescriptor()
            };
        }
    }
}
