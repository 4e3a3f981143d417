/*
 * Two messages manage an OLT port's allowed-ONU list. HostIfClearAllowedLinks clears it with a
 * one-part set fixed at construction. HostIfAllowedLinks gets, adds to or removes from the list,
 * depending on which SetTo method is called. Both identify the port through oltPort.
 */
using AutoPacker;
using Utilities;

namespace OltMessages
{
    public class HostIfClearAllowedLinks : AutoPackMessage
    {
        [MessageField(PackAttributes.TaggedOnuLabel | PackAttributes.NoMarshal)]
        public PortLabel oltPort = PortLabel.Default;

        public HostIfClearAllowedLinks()
        {
            SetType(MessageTypes.SetOnePart | MessageTypes.OLTSpecific, MessageIds.ClearAllowedOnuList);
        }
    }

    public class HostIfAllowedLinks : AutoPackMessage, IGetMessage, IAddMessage, IDeleteMessage
    {
        [MessageField(PackAttributes.TaggedOnuLabel | PackAttributes.NoMarshal)]
        public PortLabel oltPort = PortLabel.Default;

        /// <summary>
        /// macs starts as a zero-length array rather than null; assign the MACs to add or remove
        /// before the message is sent.
        /// </summary>
        [MessageField(PackAttributes.MarshalAsIndexedByte)]
        public MacAddress[] macs = new MacAddress[0];

        public void SetToGetMessage()
        {
            SetType(MessageTypes.Resource | MessageTypes.OLTSpecific, MessageIds.GetAllowedOnuList);
        }

        public void SetToAddMessage()
        {
            SetType(MessageTypes.Collection | MessageTypes.OLTSpecific, MessageIds.AddToAllowedOnuList);
        }

        public void SetToDeleteMessage()
        {
            SetType(MessageTypes.Delete | MessageTypes.OLTSpecific, MessageIds.RemoveFromAllowedOnuList);
        }
    }
}
