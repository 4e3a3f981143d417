/*
 * Describes LorretorFileEnd to the framework as a structure with no fields of its own.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

#pragma warning disable 1591 // Disable missing doc comment warnings. Justification: Auto-generated Descriptor.
namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class LorretorFileEndDescriptor : StructureDescriptor<LorretorFileEnd>
    {
        public LorretorFileEndDescriptor()
            : base("LorretorFileEnd", "LORRETOR File End", "", Categories.Misc, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The empty list matches LorretorFileEnd, whose Pack adds nothing after the base class
            // and whose GetSpecificByteLength returns 0.
            return new IFieldDescriptor[]
                       {
                       };
        }
    }
}
#pragma warning restore 1591 // Restore missing doc comment warnings.
