/*
 * Builds a clear request, typed by SetToDeleteMessage with MessageTypes.Clear, that names one link
 * by its MAC address as the ONU entity.
 */
using Utilities;
using AutoPacker;

namespace OltMessages
{
    public class ClearAllStaticEntriesForLink : AutoPackMessage, IDeleteMessage
    {
        public void SetToDeleteMessage()
        {
            this.SetType(MessageTypes.Clear, MessageIds.ClearAllStaticEntriesForLink);
        }

        [MessageField(PackAttributes.OnuEntity)]
        public MacAddress link = MacAddress.Default;
    }
}
