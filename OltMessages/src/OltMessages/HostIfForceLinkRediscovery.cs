/*
 * Message that forces rediscovery of one link: the constructor sets an OLT-specific one-part set
 * type, and link carries the target as a tagged ONU label.
 */
using AutoPacker;
using Utilities;

namespace OltMessages
{
    public class HostIfForceLinkRediscovery : AutoPackMessage
    {
        [MessageField(PackAttributes.NoMarshal | PackAttributes.TaggedOnuLabel)]
        public MacAddress link = MacAddress.Default;

        public HostIfForceLinkRediscovery()
        {
            SetType(MessageTypes.SetOnePart | MessageTypes.OLTSpecific, MessageIds.ForceLinkRediscovery);
        }
    }
}
