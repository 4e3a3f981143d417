/*
 * Cross-connect between two links, reused for get, add and delete: each SetTo method passes
 * SetType an ONU-specific type together with its own id.
 */
using AutoPacker;
using Utilities;

namespace OltMessages
{
    public class HostIfLinkCrossConnect : AutoPackMessage, IGetMessage, IAddMessage, IDeleteMessage
    {
        /// <summary>
        /// linkA is packed as a tagged ONU label and linkB as a plain MAC address; both start as
        /// MacAddress.Default.
        /// </summary>
        [MessageField(PackAttributes.NoMarshal | PackAttributes.TaggedOnuLabel)]
        public MacAddress linkA = MacAddress.Default;

        [MessageField(PackAttributes.MacAddress)]
        public MacAddress linkB = MacAddress.Default;

        public void SetToGetMessage()
        {
            SetType(MessageTypes.Resource | MessageTypes.ONUSpecific, MessageIds.GetLinkCrossconnect);
        }

        public void SetToAddMessage()
        {
            SetType(MessageTypes.Collection | MessageTypes.ONUSpecific, MessageIds.AddLinkCrossconnect);
        }

        public void SetToDeleteMessage()
        {
            SetType(MessageTypes.Delete | MessageTypes.ONUSpecific, MessageIds.DeleteLinkCrossconnect);
        }
    }
}
