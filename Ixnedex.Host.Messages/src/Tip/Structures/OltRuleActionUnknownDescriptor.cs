/*
 * Describes OltRuleActionUnknown to the message framework under the Classification category,
 * giving its names and an empty field list, so the raw bytes the action keeps are never exposed as
 * fields.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Lists no fields, because the unknown action's contents are not parsed.
    /// </summary>
    internal class OltRuleActionUnknownDescriptor : StructureDescriptor<OltRuleActionUnknown>
    {
        public OltRuleActionUnknownDescriptor()
            : base("OltRuleActionUnknown", "OLT Rule Action Unknown", "Unknown rule action provisioning", Categories.Classification)
        {
            
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Each call returns a new empty array.
            return new IFieldDescriptor[] 
			{
            };
        }
    }
}
