/*
 * Describes the OnuRuleEntry structure to the message framework under the Classification category.
 * Its field list follows the wire order used by OnuRuleEntry.Pack, with the derived clause count
 * ahead of the clauses.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class OnuRuleEntryDescriptor : StructureDescriptor<OnuRuleEntry>
	{
		public OnuRuleEntryDescriptor()
			: base("OnuRuleEntry", "ONU Rule Entry", "OLT single rule", Categories.Classification){ }
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new OnuRuleEntry_FlagsFieldDescriptor(),
				new OnuRuleEntry_PriFieldDescriptor(),
				new OnuRuleEntry_ActionFieldDescriptor(),
				new OnuRuleEntry_ActionParamFieldDescriptor(),
				new OnuRuleEntry_ClausesCountFieldDescriptor(),
				new OnuRuleEntry_ClausesFieldDescriptor()
			};
		}
	}
}
