/*
 * Describes the MulticastLinks list of a GetOltDomainRules response to the message framework. It
 * reads and replaces the response's BoundedList of DomainRulesMulticastLink, and its list info
 * ties the list to the separate MulticastLinksCount descriptor.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// The list field descriptor for MulticastLinks
    /// </summary>
    internal class GetOltDomainRules_Response_MulticastLinksFieldDescriptor : FieldDescriptor<MessageFramework.BoundedList<DomainRulesMulticastLink>, GetOltDomainRulesResponseBase>
    {
        public GetOltDomainRules_Response_MulticastLinksFieldDescriptor()
            : base("MulticastLinks", "Multicast Links", "Multicast link rules")
        {
        }

        public override MessageFramework.IListFieldInfo GetListInfo()
        {
            // A new ListFieldInfo and count descriptor are built on each call; the 4 matches the
            // maximum that OltDomainRulesUtil gives its multicast link list.
            return new MessageFramework.ListFieldInfo<DomainRulesMulticastLink>(null, 4, new GetOltDomainRules_Response_MulticastLinksCountFieldDescriptor(), null);
        }

        public override MessageFramework.BoundedList<DomainRulesMulticastLink> GetValue(GetOltDomainRulesResponseBase parent)
        {
            return parent.MulticastLinks;
        }

        public override void SetValue(GetOltDomainRulesResponseBase parent, MessageFramework.BoundedList<DomainRulesMulticastLink> value)
        {
            // Passes the given list object to the response's setter rather than copying entries
            // into the existing list.
            parent.MulticastLinks = value;
        }
    }
}
