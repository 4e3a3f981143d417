/*
 * Describes the TaggedOltPortLabel structure to the message framework and files it under the misc
 * category. It lists the structure's only exposed field, the port label, which is read and written
 * through TaggedOltPortLabel.Label.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures {
    internal class TaggedOltPortLabelDescriptor : Ixnedex.Host.MessageFramework.StructureDescriptor<TaggedOltPortLabel> {
        public TaggedOltPortLabelDescriptor() : 
                base("TaggedOltPortLabel", "Tagged OLT Port Label", "An OLT tagged port label", Categories.Misc, null) {
        }

        /// <summary>
        /// Get a descriptor for each of this message's fields
        /// </summary>
        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetFields() {
            // The array has exactly one slot because the tag is not listed as a field:
            // TaggedOltPortLabel's Tag setter throws for any value other than OltPort.
            Ixnedex.Host.MessageFramework.IFieldDescriptor[] result = new Ixnedex.Host.MessageFramework.IFieldDescriptor[1];
            result[0] = new TaggedOltPortLabel_LabelFieldDescriptor();
            return result;
        }
    }
}
