/*
 * Message that removes a link's learning limit; the constructor sets an ONU-specific delete type,
 * and link starts as a new MacAddress.
 */
using AutoPacker;
using Utilities;

namespace OltMessages
{
    public class HostIfDeleteLinkLearningLimit : AutoPackMessage
    {
        [MessageField(PackAttributes.TaggedOnuLabel | PackAttributes.NoMarshal)]
        public MacAddress link = new MacAddress();

        public HostIfDeleteLinkLearningLimit()
        {
            SetType(MessageTypes.Delete | MessageTypes.ONUSpecific, MessageIds.DeleteLinkLearningLimit);
        }
    }
}
