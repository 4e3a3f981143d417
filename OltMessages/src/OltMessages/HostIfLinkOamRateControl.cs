/*
 * OAM rate control for one link, sent as a get or a set depending on which SetTo method a caller
 * invokes; link is a tagged ONU label.
 */
using AutoPacker;
using Utilities;

namespace OltMessages
{
    public class HostIfLinkOamRateControl : AutoPackMessage, IGetMessage, ISetMessage
    {
        [MessageField(PackAttributes.TaggedOnuLabel | PackAttributes.NoMarshal)]
        public MacAddress link = MacAddress.Default;

        /// <summary>
        /// maxOamRate and minOamRate are single bytes, so the byte type limits each to 0 through
        /// 255.
        /// </summary>
        [MessageField(PackAttributes.Byte | PackAttributes.NoMarshal)]
        public byte maxOamRate;

        [MessageField(PackAttributes.Byte | PackAttributes.NoMarshal)]
        public byte minOamRate;

        public void SetToGetMessage()
        {
            SetType(MessageTypes.Resource | MessageTypes.ONUSpecific, MessageIds.GetLinkOamRateControl);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.SetOnePart | MessageTypes.ONUSpecific, MessageIds.SetLinkOamRateControl);
        }
    }
}
