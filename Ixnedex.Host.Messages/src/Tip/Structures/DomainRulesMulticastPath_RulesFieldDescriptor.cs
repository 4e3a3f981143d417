/*
 * Exposes the Rules list of DomainRulesMulticastPath, a BoundedList of OltRuleEntry, to the
 * framework, together with list information for it.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;
namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Rules
    /// </summary>
    class DomainRulesMulticastPath_RulesFieldDescriptor : FieldDescriptor<BoundedList<OltRuleEntry>, DomainRulesMulticastPath>
    {
        public DomainRulesMulticastPath_RulesFieldDescriptor()
            : base("Rules", "Rules", "Downstream classification rules")
        {}

        public override IListFieldInfo GetListInfo()
        {
            // Each call builds a new ListFieldInfo, passing 8 and a new
            // DomainRulesMulticastPath_RulesCountFieldDescriptor, with the other two arguments
            // null.
            return new ListFieldInfo<OltRuleEntry>(null, 8, new DomainRulesMulticastPath_RulesCountFieldDescriptor(), null);
        }

        public override BoundedList<OltRuleEntry> GetValue(DomainRulesMulticastPath parent)
        {
            return parent.Rules;
        }

        public override void SetValue(DomainRulesMulticastPath parent, BoundedList<OltRuleEntry> value)
        {
            parent.Rules = value;
        }
    }
}
