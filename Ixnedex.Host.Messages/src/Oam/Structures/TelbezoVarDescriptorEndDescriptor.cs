/*
 * Describes TelbezoVarDescriptorEnd to the message framework as a structure in Categories.Misc
 * with an empty description. Its only listed field is Unknown, exposed through
 * TelbezoVarDescriptorEnd_UnknownFieldDescriptor.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TelbezoVarDescriptorEndDescriptor : StructureDescriptor<TelbezoVarDescriptorEnd>
    {
        public TelbezoVarDescriptorEndDescriptor()
            : base("TelbezoVarDescriptorEnd", "TELBEZO Var Descriptor End", "", Categories.Misc, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new TelbezoVarDescriptorEnd_UnknownFieldDescriptor()
            };
        }
    }
}
