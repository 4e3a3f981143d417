/*
 * OLT non-volatile storage enable state as a get or set message. provisionedState and currentState
 * share the NvsState enum, and the type is chosen by whichever SetTo method runs.
 */
using AutoPacker;

namespace OltMessages
{
    public class HostIfOltNvsEnabled : AutoPackMessage, IGetMessage, ISetMessage
    {
        [MessageField(PackAttributes.Enum | PackAttributes.NoMarshal)]
        public NvsState provisionedState;

        [MessageField(PackAttributes.Enum | PackAttributes.NoMarshal)]
        public NvsState currentState;

        public void SetToSetMessage()
        {
            SetType(MessageTypes.SetOnePart | MessageTypes.OLTSpecific, MessageIds.SetOltNvsEnabled);
        }

        public void SetToGetMessage()
        {
            SetType(MessageTypes.Resource | MessageTypes.OLTSpecific, MessageIds.GetOltNvsEnabled);
        }
    }
}
