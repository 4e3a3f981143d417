/*
 * Defines a message whose constructor marks it as an ONU-specific resource message with the
 * protection-switching link-working id; link holds a MAC address.
 */
using AutoPacker;
using Utilities;

namespace OltMessages
{
    public class AutonomousProtectionSwitchWorking : AutoPackMessage
    {
        [MessageField(PackAttributes.MacAddress | PackAttributes.NoMarshal)]
        public MacAddress link = new MacAddress();

        public AutonomousProtectionSwitchWorking()
        {
            SetType(MessageTypes.Resource | MessageTypes.ONUSpecific, MessageIds.ProtectionSwitchingLinkWorking);
        }
    }
}
