/*
 * Message for clearing all provisioning on one link; the constructor sets an OLT-specific one-part
 * set type, and link is packed with the tagged ONU label flag.
 */
using AutoPacker;
using Utilities;

namespace OltMessages
{
    public class HostIfClearAllProvisioningForALogicalLink : AutoPackMessage
    {
        [MessageField(PackAttributes.NoMarshal | PackAttributes.TaggedOnuLabel)]
        public MacAddress link = MacAddress.Default;

        public HostIfClearAllProvisioningForALogicalLink()
        {
            SetType(MessageTypes.SetOnePart | MessageTypes.OLTSpecific, MessageIds.ClearAllLinkProvisioning);
        }
    }
}
