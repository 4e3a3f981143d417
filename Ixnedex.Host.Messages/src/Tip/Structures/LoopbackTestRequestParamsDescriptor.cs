/*
 * Describes LoopbackTestRequestParams for the message framework, listing its five field
 * descriptors in the same order Pack writes the fields, so the field list and the binary layout
 * line up.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class LoopbackTestRequestParamsDescriptor : StructureDescriptor<LoopbackTestRequestParams>
    {
        public LoopbackTestRequestParamsDescriptor()
            : base("LoopbackTestRequestParams", "Loopback Test Request Params", "Loopback test request parameters.", Categories.Loopback, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // A new array and new descriptors are built on every call.
            return new IFieldDescriptor[]{
                new LoopbackTestRequestParams_NumFramesFieldDescriptor(),
                new LoopbackTestRequestParams_PayloadLenFieldDescriptor(),
                new LoopbackTestRequestParams_PayloadTypeFieldDescriptor(),
                new LoopbackTestRequestParams_VidFieldDescriptor(),
                new LoopbackTestRequestParams_OptionsFieldDescriptor()
            };
        }
    }
}
