/********************** Using Statements **********************/

using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

/********************** Main File Code **********************/

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Describes TekActionValueDeleteRule as a structure with a single field, Rules, holding
    /// TekOnuRule entries.
    /// </summary>
    internal class TekActionValueDeleteRuleDescriptor : StructureDescriptor<TekActionValueDeleteRule>
    {
        public TekActionValueDeleteRuleDescriptor()
            : base("TekActionValueDeleteRule", @"Tek Action Value Delete Rule", @"", Categories.Misc, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new TekActionValueDeleteRule_RulesFieldDescriptor()
            };
        }
    }

    /// <summary>
    /// Rules is optional: GetHasValue reports the parent's HasRules, so the framework can tell
    /// whether the list is present as well as what it holds.
    /// </summary>
    internal class TekActionValueDeleteRule_RulesFieldDescriptor : FieldDescriptor<BoundedList<TekOnuRule>, TekActionValueDeleteRule>
    {
        public TekActionValueDeleteRule_RulesFieldDescriptor()
            : base("Rules", @"Rules", @"")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // All three list settings are passed as null, leaving their handling to ListFieldInfo.
            return new ListFieldInfo<TekOnuRule>(null, null, null);
        }

        public override BoundedList<TekOnuRule> GetValue(TekActionValueDeleteRule parent)
        {
            return parent.Rules;
        }

        public override void SetValue(TekActionValueDeleteRule parent, BoundedList<TekOnuRule> value)
        {
            parent.Rules = value;
        }

        public override bool GetHasValue(TekActionValueDeleteRule parent)
        {
            return parent.HasRules;
        }
    }
}
