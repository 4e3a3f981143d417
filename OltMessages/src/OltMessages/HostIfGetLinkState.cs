/*
 * ONU-specific resource message for a link's state: link names the link, and state, blocked and
 * registered hold three enum values.
 */
using AutoPacker;
using Utilities;

namespace OltMessages
{
    public class HostIfGetLinkState : AutoPackMessage
    {
        /// <summary>
        /// Until assigned, each enum field holds its type's zero value, because the constructor
        /// sets only the message type.
        /// </summary>
        [MessageField(PackAttributes.Enum | PackAttributes.NoMarshal)]
        public LinkStates state;

        [MessageField(PackAttributes.Enum | PackAttributes.NoMarshal)]
        public LinkBlockState blocked;

        [MessageField(PackAttributes.Enum | PackAttributes.NoMarshal)]
        public LinkRegisteredState registered;

        [MessageField(PackAttributes.NoMarshal | PackAttributes.TaggedOnuLabel)]
        public MacAddress link = MacAddress.Default;

        public HostIfGetLinkState()
        {
            SetType(MessageTypes.Resource | MessageTypes.ONUSpecific, MessageIds.GetLinkState);
        }
    }
}
