/*
 * Describes OltRuleClause to the message framework under the Classification category, with one
 * field descriptor for each of the five clause properties, so each can be read or set through the
 * framework.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

 
 namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Field order follows the wire order of OltRuleClause.
    /// </summary>
    internal class OltRuleClauseDescriptor : StructureDescriptor<OltRuleClause>
    {
        public OltRuleClauseDescriptor() : base("OltRuleClause", "OLT Rule Clause", "OLT single rule clause", Categories.Classification)
        {
            
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Adding a clause field means adding a descriptor here, in the same position the field
            // takes in Pack and Unpack.
            return new IFieldDescriptor[] 
			{
				new OltRuleClause_FieldSelectFieldDescriptor(),
				new OltRuleClause_LeftMaskFieldDescriptor(),
				new OltRuleClause_RightMaskFieldDescriptor(),
				new OltRuleClause_LookupValueFieldDescriptor(),
				new OltRuleClause_OpFieldDescriptor()
            };
        }
    }
}
