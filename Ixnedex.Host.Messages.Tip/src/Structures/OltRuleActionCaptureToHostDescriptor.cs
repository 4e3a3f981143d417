/*
 * Describes the CaptureToHost action structure to the message framework with its names, the
 * Classification category and no length-field information.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal sealed partial class OltRuleActionCaptureToHostDescriptor : StructureDescriptor<OltRuleActionCaptureToHost>
    {   
        // Implement IStructureDescriptor
        public override string ShortName { get { return "OltRuleActionCaptureToHost"; } }
        public override string LongName { get { return "OLT Rule Action Capture To Host";  } }
        public override string Description { get { return "OLT rule action for 'CaptureToHost'"; } }
        public override ICategory Category { get { return Categories.Classification; } }
        public override ILengthFieldInfo LengthFieldInfo { get { return null; } }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Returns an empty field list because the structure has no fields of its own.
            return new IFieldDescriptor[0];
        }
    }
}
