/*
 * Describes the request's Links list. GetListInfo ties the list to a LinksCount descriptor, and
 * SetValue replaces the whole list rather than editing its entries.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal class SetDestination_Request_LinksFieldDescriptor : FieldDescriptor<BoundedList<DestinationLink>, SetDestinationRequestBase>
    {
        public SetDestination_Request_LinksFieldDescriptor() :
            base("Links", "Links", "The set of links (must all terminate at the same ONU port)")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // Each call creates a fresh LinksCount descriptor and links it to this list, together
            // with the values 8 and null.
            return new ListFieldInfo<DestinationLink>(null, 8, new SetDestination_Request_LinksCountFieldDescriptor(), null);
        }

        public override BoundedList<DestinationLink> GetValue(SetDestinationRequestBase parent)
        {
            return parent.Links;
        }

        public override void SetValue(SetDestinationRequestBase parent, BoundedList<DestinationLink> value)
        {
            parent.Links = value;
        }
    }
}
