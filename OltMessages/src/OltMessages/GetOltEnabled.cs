/*
 * Carries a single enabled byte back from a Get request that has no entity field and needs only
 * SetToGetMessage to set its type.
 */
using Utilities;
using AutoPacker;

namespace OltMessages
{
    public class GetOltEnabled : AutoPackMessage, IGetMessage
    {
        public void SetToGetMessage()
        {
            this.SetType(MessageTypes.Get, MessageIds.GetOltEnabled);
        }

        [MessageField(PackAttributes.Data)]
        public byte enabled;
    }
}
