using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Only DestID is listed; the tag belongs to the base descriptor.
    /// </summary>
    internal class TaggedOltDestLabelDescriptor : StructureDescriptor<TaggedOltDestLabel>
    {
        public TaggedOltDestLabelDescriptor() : base("TaggedOltDestLabel", "Tagged OLT Dest Label", "A tagged OLT destination label", Categories.Misc, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            IFieldDescriptor[] fields = new IFieldDescriptor[1];
            fields[0] = new TaggedOltDestLabel_DestIDFieldDescriptor();
            return fields;
        }
    }

    /// <summary>
    /// The full ushort range, 0 to 65535, is accepted with no further check.
    /// </summary>
    internal class TaggedOltDestLabel_DestIDFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<ushort, TaggedOltDestLabel>
    {

        public TaggedOltDestLabel_DestIDFieldDescriptor() : base("DestID", "Dest I D", "The OLT destination in question")
        {
        }

        public override ushort GetValue(TaggedOltDestLabel parent)
        {
            return parent.DestID;
        }

        public override void SetValue(TaggedOltDestLabel parent, ushort value)
        {
            parent.DestID = value;
        }
    }

}
