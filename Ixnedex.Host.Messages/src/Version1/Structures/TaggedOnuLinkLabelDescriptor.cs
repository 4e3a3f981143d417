/*
 * Describes TaggedOnuLinkLabel to the message framework by name, display name, description and the
 * Misc category. It passes null where the Telbezo descriptor supplies length-field info, and lists
 * Label as the only field.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    internal class TaggedOnuLinkLabelDescriptor : StructureDescriptor<TaggedOnuLinkLabel>
    {
        #region Constructors
        public TaggedOnuLinkLabelDescriptor()
            : base("TaggedOnuLinkLabel", "Tagged ONU Link Label", "An ONU tagged link label", Categories.Misc, null)
        { }
        #endregion Constructors

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new TaggedOnuLinkLabel_LabelFieldDescriptor()
            };
        }
    }
}
