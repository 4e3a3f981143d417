/*
 * Universal scratchpad contents as a get or set message, chosen through the SetTo methods.
 */
using AutoPacker;
using Utilities;

namespace OltMessages
{
    public class HostIfUniversalScratchpadArea : AutoPackMessage, IGetMessage, ISetMessage
    {
        /// <summary>
        /// Unlike the ONU scratchpad, data has no initializer, so it is null until a caller assigns
        /// a buffer.
        /// </summary>
        [MessageField(PackAttributes.MaxLength | PackAttributes.RawBytes | PackAttributes.NoMarshal)]
        public byte[] data;

        public void SetToGetMessage()
        {
            SetType(MessageTypes.Resource | MessageTypes.OLTSpecific, MessageIds.GetUniversalScratchPad);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.SetOnePart | MessageTypes.OLTSpecific, MessageIds.SetUniversalScratchPad);
        }
    }
}
