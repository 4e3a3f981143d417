/*
 * Registers OltRuleActionNoOperation with the message framework under a name, display name,
 * description and the Classification category; GetFields returns an empty array because the type
 * has no fields of its own to expose.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;



namespace Ixnedex.Host.Messages.Tip.Structures
{
    // -- Implementation details -------------------------------------------

    internal class OltRuleActionNoOperationDescriptor : StructureDescriptor<OltRuleActionNoOperation>
    {
        public OltRuleActionNoOperationDescriptor()
            : base("OltRuleActionNoOperation",
                "OLT Rule Action No Operation",
                "OLT rule action for 'NoOperation'",
                Categories.Classification)
        { }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
            };
        }
    }
}
