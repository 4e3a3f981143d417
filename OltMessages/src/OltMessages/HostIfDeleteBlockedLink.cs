/*
 * Counterpart of HostIfAddBlockedLink: it has the same EPON label and link MAC fields, but the
 * constructor sets an OLT-specific delete type with the unblock-link id.
 */
using AutoPacker;
using Utilities;

namespace OltMessages
{
    public class HostIfDeleteBlockedLink : AutoPackMessage
    {
        [MessageField(PackAttributes.NoMarshal | PackAttributes.TaggedOnuLabel)]
        public PortLabel epon = PortLabel.Default;

        [MessageField(PackAttributes.MacAddress)]
        public MacAddress link = MacAddress.Default;

        public HostIfDeleteBlockedLink()
        {
            SetType(MessageTypes.Delete | MessageTypes.OLTSpecific, MessageIds.UnblockLink);
        }
    }
}
