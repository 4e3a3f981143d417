/*
 * Resource message for an OLT port's blocked links: oltEpon holds the port label, and blocked is
 * an indexed-byte MAC array that starts empty rather than null.
 */
using AutoPacker;
using Utilities;

namespace OltMessages
{
    public class HostIfGetListOfBlockedLinks : AutoPackMessage
    {
        [MessageField(PackAttributes.TaggedOnuLabel | PackAttributes.NoMarshal)]
        public PortLabel oltEpon = PortLabel.Default;

        [MessageField(PackAttributes.MarshalAsIndexedByte)]
        public MacAddress[] blocked = new MacAddress[] { };

        public HostIfGetListOfBlockedLinks()
        {
            SetType(MessageTypes.Resource | MessageTypes.OLTSpecific, MessageIds.GetListofBlockedLinks);
        }
    }
}
