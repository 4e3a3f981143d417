/*
 * Describes the TaggedLueStatIDLabel structure to the message framework, filed under the Misc
 * category, as a structure with exactly one field.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    class TaggedLueStatIDLabelDescriptor : StructureDescriptor<TaggedLueStatIDLabel>
    {
        public TaggedLueStatIDLabelDescriptor()
            : base("TaggedLueStatIDLabel", "Tagged Lue Stat I D Label",
                "A tagged OLT LUE user stat label", Categories.Misc)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Each call returns a new one-element array, so StatID is the structure's only field.
            return new IFieldDescriptor[] { new TaggedLueStatIDLabel_StatIDFieldDescriptor()};
        }
    }
}
