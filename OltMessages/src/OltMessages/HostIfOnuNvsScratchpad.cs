/*
 * Scratchpad bytes kept in an ONU's non-volatile storage, read or written through the SetTo
 * methods; onu identifies the ONU as a tagged label.
 */
using AutoPacker;
using Utilities;

namespace OltMessages
{
    public class HostIfOnuNvsScratchpad : AutoPackMessage, IGetMessage, ISetMessage
    {
        [MessageField(PackAttributes.TaggedOnuLabel | PackAttributes.NoMarshal)]
        public MacAddress onu = MacAddress.Default;

        /// <summary>
        /// data starts as a 128-byte buffer and is flagged with MaxLength and RawBytes.
        /// </summary>
        [MessageField(PackAttributes.MaxLength | PackAttributes.RawBytes | PackAttributes.NoMarshal)]
        public byte[] data = new byte[128];

        public void SetToGetMessage()
        {
            SetType(MessageTypes.Resource | MessageTypes.OLTSpecific, MessageIds.GetOnuNvsScratchpad);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.SetOnePart | MessageTypes.OLTSpecific, MessageIds.SetOnuNvsScratchpad);
        }
    }
}
