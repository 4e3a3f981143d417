/*
 * Resource message for the OLT's discovered links; linkMacs starts as an empty array rather than
 * null and uses indexed-byte marshalling.
 */
using AutoPacker;
using Utilities;

namespace OltMessages
{
    public class HostIfGetListOfDiscoveredLinks : AutoPackMessage
    {
        [MessageField(PackAttributes.MarshalAsIndexedByte)]
        public MacAddress[] linkMacs = new MacAddress[]{};

        public HostIfGetListOfDiscoveredLinks()
        {
            SetType(MessageTypes.Resource | MessageTypes.OLTSpecific, MessageIds.GetListofDiscoveredLinks);
        }
    }
}
