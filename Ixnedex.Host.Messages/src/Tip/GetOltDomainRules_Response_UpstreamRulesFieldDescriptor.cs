/*
 * Describes the UpstreamRules list of a GetOltDomainRules response to the message framework. It
 * reads and replaces the response's BoundedList of OltRuleEntry, and its list info ties the list
 * to the separate UpstreamRulesCount descriptor.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// The list field descriptor for UpstreamRules
    /// </summary>
    internal class GetOltDomainRules_Response_UpstreamRulesFieldDescriptor : FieldDescriptor<MessageFramework.BoundedList<OltRuleEntry>, GetOltDomainRulesResponseBase>
    {
        public GetOltDomainRules_Response_UpstreamRulesFieldDescriptor()
            : base("UpstreamRules", "Upstream Rules", "Upstream domain filter rules")
        {
        }

        public override MessageFramework.IListFieldInfo GetListInfo()
        {
            // A new ListFieldInfo and count descriptor are built on each call; the 16 matches the
            // maximum that OltDomainRulesUtil gives its upstream rule list.
            return new MessageFramework.ListFieldInfo<OltRuleEntry>(null, 16, new GetOltDomainRules_Response_UpstreamRulesCountFieldDescriptor(), null);
        }

        public override MessageFramework.BoundedList<OltRuleEntry> GetValue(GetOltDomainRulesResponseBase parent)
        {
            return parent.UpstreamRules;
        }

        public override void SetValue(GetOltDomainRulesResponseBase parent, MessageFramework.BoundedList<OltRuleEntry> value)
        {
            // Passes the given list object to the response's setter rather than copying entries
            // into the existing list.
            parent.UpstreamRules = value;
        }
    }
}
