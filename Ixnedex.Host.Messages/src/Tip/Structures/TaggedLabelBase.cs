using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures {
    /// <summary>
    /// The tag field is the classifier that picks which subtype to build when unpacking.
    /// </summary>
    internal class TaggedLabelBaseDescriptor : ClassifiedStructureDescriptor<TaggedLabelBase, TaggedLabel> {
        public TaggedLabelBaseDescriptor() : base("TaggedLabelBase", "Tagged Label Base", "Base structure for all tagged labels", Categories.Misc, null, new TaggedLabelBase_TagFieldDescriptor()) {
        }

        public override IEnumerable<IFieldDescriptor> GetCommonFields() {
            IFieldDescriptor[] fields = new IFieldDescriptor[1];
            fields[0] = new TaggedLabelBase_TagFieldDescriptor();
            return fields;
        }

        /// <summary>
        /// Each tag value maps to one subtype, and the first entry has no tag, so it serves as the
        /// unknown case.
        /// </summary>
        public override IEnumerable<SubStructureDescriptor<TaggedLabel>> GetSubStructures() {
            // The array size must match the number of entries filled in below.
            SubStructureDescriptor<TaggedLabel>[] structures = new SubStructureDescriptor<TaggedLabel>[16];
            structures[0] = new SubStructureDescriptor<TaggedLabel>(typeof(TaggedLabelUnknown));
            structures[1] = new SubStructureDescriptor<TaggedLabel>(typeof(TaggedOltLabel), TaggedLabel.Olt);
            structures[2] = new SubStructureDescriptor<TaggedLabel>(typeof(TaggedEmptyLabel), TaggedLabel.Empty);
            structures[3] = new SubStructureDescriptor<TaggedLabel>(typeof(TaggedOnuLabel), TaggedLabel.Onu);
            structures[4] = new SubStructureDescriptor<TaggedLabel>(typeof(TaggedOltPortLabel), TaggedLabel.OltPort);
            structures[5] = new SubStructureDescriptor<TaggedLabel>(typeof(TaggedOnuPortLabel), TaggedLabel.OnuPort);
            structures[6] = new SubStructureDescriptor<TaggedLabel>(typeof(TaggedOltLinkLabel), TaggedLabel.OltLink);
            structures[7] = new SubStructureDescriptor<TaggedLabel>(typeof(TaggedOnuLinkLabel), TaggedLabel.OnuLink);
            structures[8] = new SubStructureDescriptor<TaggedLabel>(typeof(TaggedOltQueueLabel), TaggedLabel.OltQueue);
            structures[9] = new SubStructureDescriptor<TaggedLabel>(typeof(TaggedOnuPortQueueLabel), TaggedLabel.OnuPortQueue);
            structures[10] = new SubStructureDescriptor<TaggedLabel>(typeof(TaggedOnuLinkQueueLabel), TaggedLabel.OnuLinkQueue);
            structures[11] = new SubStructureDescriptor<TaggedLabel>(typeof(TaggedOltAppLabel), TaggedLabel.OltApp);
            structures[12] = new SubStructureDescriptor<TaggedLabel>(typeof(TaggedOltPathLabel), TaggedLabel.OltPath);
            structures[13] = new SubStructureDescriptor<TaggedLabel>(typeof(TaggedOltDomainLabel), TaggedLabel.OltDomain);
            structures[14] = new SubStructureDescriptor<TaggedLabel>(typeof(TaggedOltDestLabel), TaggedLabel.OltDest);
            structures[15] = new SubStructureDescriptor<TaggedLabel>(typeof(TaggedLueStatIDLabel), TaggedLabel.LueStatID);
            return structures;
        }
    }

    /// <summary>
    /// Setting the tag passes through each subtype's override, so a subtype rejects any other tag.
    /// </summary>
    internal class TaggedLabelBase_TagFieldDescriptor : FieldDescriptor<TaggedLabel, TaggedLabelBase> {
        public TaggedLabelBase_TagFieldDescriptor() : base("Tag", "Tag", "Key to indicate what type of label this is") {
        }

        public override TaggedLabel GetValue(TaggedLabelBase parent) {
            return parent.Tag;
        }

        public override void SetValue(TaggedLabelBase parent, TaggedLabel value) {
            parent.Tag = value;
        }
    }
}
