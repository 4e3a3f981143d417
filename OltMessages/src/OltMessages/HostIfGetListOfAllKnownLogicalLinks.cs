/*
 * Resource message for the OLT's list of known links; linkMacs starts as an empty array rather
 * than null and uses indexed-byte marshalling.
 */
using AutoPacker;
using Utilities;

namespace OltMessages
{
    public class HostIfGetListOfAllKnownLogicalLinks : AutoPackMessage
    {
        [MessageField(PackAttributes.MarshalAsIndexedByte)]
        public MacAddress[] linkMacs = new MacAddress[]{};

        public HostIfGetListOfAllKnownLogicalLinks()
        {
            SetType(MessageTypes.Resource | MessageTypes.OLTSpecific, MessageIds.GetListofAllKnownLinks);
        }
    }
}
