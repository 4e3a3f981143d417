/*
 * Delete-only message whose payload is one MAC address. SetToDeleteMessage tags it with the id for
 * clearing a link's dynamic entries.
 */
using AutoPacker;

namespace OltMessages
{
    public class ClearAllDynamicEntriesForLink : AutoPackMessage, IDeleteMessage
    {
        public void SetToDeleteMessage()
        {
            SetType(MessageTypes.Delete, MessageIds.ClearAllDynamicEntiresForLink);
        }
        
		[MessageField(MessageFieldAttribute.MacAddress)]
        public Utilities.MacAddress link = Utilities.MacAddress.Default;

    }
}
