/*
 * Declares an unsolicited notification that carries a source label, a destination id and a raw
 * frame. The constructor fixes the message type and id, and the frame field takes its length from
 * the array itself rather than from a separate count.
 */
using AutoPacker;
using Utilities;

namespace OltMessages
{
    public class AutonomousCapturedFrameToHostWithDest : AutoPackMessage
    {
        [MessageField(AutoPacker.PackAttributes.WILDCARD_UNPACK)]
        public OltCommunicationLib.TaggedLabel source = new OltCommunicationLib.TaggedLabel();

        [MessageField(AutoPacker.PackAttributes.UNSOLICITED_NOTIFICATION_FIELD)]
        public DestinationId destinationId = new DestinationId();

        [MessageField(AutoPacker.PackAttributes.UNSOLICITED_NOTIFICATION_FIELD | AutoPacker.PackAttributes.LENGTH_SIZE_IS_ARRAY_LENGTH)]
        public byte[] frame = new byte[2];

        public AutonomousCapturedFrameToHostWithDest()
        {
            SetType(AutoPacker.MessageTypes.UNSOLICITED_NOTIFICATION_MESSAGE, MessageIds.AutonomousCapturedFrameToHostWithDestId);
        }
    }
}
