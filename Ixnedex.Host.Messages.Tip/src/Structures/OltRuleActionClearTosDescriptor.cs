/*
 * Describes the ClearTos action structure to the message framework with its names, the
 * Classification category and no length-field information.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed partial class OltRuleActionClearTosDescriptor : StructureDescriptor<OltRuleActionClearTos>
    {   
        // Implement IStructureDescriptor
        public override string ShortName { get { return "OltRuleActionClearTos"; } }
        public override string LongName { get { return "OLT Rule Action Clear Tos";  } }
        public override string Description { get { return "OLT rule action for 'ClearTos'"; } }
        public override ICategory Category { get { return Categories.Classification; } }
        public override ILengthFieldInfo LengthFieldInfo { get { return null; } }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Returns an empty list because the structure defines no fields of its own.
            return new IFieldDescriptor[0];
        }
    }
}
