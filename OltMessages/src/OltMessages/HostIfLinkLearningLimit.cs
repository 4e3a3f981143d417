/*
 * Per-link learning limit, usable as a get or a set. No constructor sets a type, so the SetTo
 * method a caller invokes decides the ONU-specific type and id.
 */
using AutoPacker;
using Utilities;

namespace OltMessages
{
    public class HostIfLinkLearningLimit : AutoPackMessage, IGetMessage, ISetMessage
    {
        [MessageField(PackAttributes.TaggedOnuLabel | PackAttributes.NoMarshal)]
        public MacAddress link = new MacAddress();

        /// <summary>
        /// limit is a 16-bit word, so it ranges from 0 to 65535.
        /// </summary>
        [MessageField(PackAttributes.Word | PackAttributes.NoMarshal)]
        public ushort limit;

        public void SetToGetMessage()
        {
            SetType(MessageTypes.Resource | MessageTypes.ONUSpecific, MessageIds.GetLinkLearningLimit);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.SetOnePart | MessageTypes.ONUSpecific, MessageIds.SetLinkLearningLimit);
        }
    }
}
