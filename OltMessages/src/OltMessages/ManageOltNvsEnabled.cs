/*
 * Reads or sets the OLT NVS enable byte that applies after the next boot. Alongside it,
 * currentState is tagged ReadOnly rather than Data.
 */
using Utilities;
using AutoPacker;

namespace OltMessages
{
    public class ManageOltNvsEnabled : AutoPackMessage, IGetMessage, ISetMessage
    {
        public void SetToSetMessage()
        {
            this.SetType(MessageTypes.Set, MessageIds.SetOltNvsEnabled);
        }

        public void SetToGetMessage()
        {
            this.SetType(MessageTypes.Get, MessageIds.GetOltNvsEnabled);
        }

        [MessageField(PackAttributes.Data)]
        public byte stateAfterNextBoot;

        [MessageField(PackAttributes.ReadOnly)]
        public byte currentState;
    }
}
