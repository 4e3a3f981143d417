/*
 * OLT WDM mode as a get or set message: the SetTo methods pick an OLT-specific resource type or
 * one-part set type, and mode holds the WdmMode value.
 */
using AutoPacker;

namespace OltMessages
{
    public class HostIfWdmMode : AutoPackMessage, IGetMessage, ISetMessage
    {
        [MessageField(PackAttributes.Enum | PackAttributes.NoMarshal)]
        public WdmMode mode;

        public void SetToGetMessage()
        {
            SetType(MessageTypes.Resource | MessageTypes.OLTSpecific, MessageIds.GetWdmMode);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.SetOnePart | MessageTypes.OLTSpecific, MessageIds.SetWdmMode);
        }
    }
}
