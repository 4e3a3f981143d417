/*
 * Registers OltRuleActionClearTos as a classification structure. GetFields yields nothing because
 * the action has no fields of its own.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{	
	internal class OltRuleActionClearTosDescriptor : StructureDescriptor<OltRuleActionClearTos>
	{
		public OltRuleActionClearTosDescriptor() : base("OltRuleActionClearTos", "OLT Rule Action Clear Tos", "OLT rule action for 'ClearTos'", Categories.Classification, null) { }

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			yield break;
		}
	}
}
