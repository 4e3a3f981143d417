/*
 * Describes a block-link request: the constructor fixes an OLT-specific collection type, and the
 * fields carry the EPON port label and the link MAC to block.
 */
using AutoPacker;
using Utilities;

namespace OltMessages
{
    public class HostIfAddBlockedLink : AutoPackMessage
    {
        [MessageField(PackAttributes.NoMarshal | PackAttributes.TaggedOnuLabel)]
        public PortLabel epon = PortLabel.Default;

        [MessageField(PackAttributes.MacAddress)]
        public MacAddress link = MacAddress.Default;

        public HostIfAddBlockedLink()
        {
            SetType(MessageTypes.Collection | MessageTypes.OLTSpecific, MessageIds.BlockLink);
        }
    }
}
