/*
 * Delete request for several paths at once, carrying idCount 16-bit path ids; deleting paths 3 and
 * 7 means idCount 2 and ids {3, 7}.
 */
using AutoPacker;

namespace OltMessages
{
public class HostIfPathDelete : AutoPackMessage, IDeleteMessage
{
    public void SetToDeleteMessage()
    {
        SetType(MessageTypes.Delete, MessageIds.DeletePaths);
    }

    [MessageField(MessageFieldAttribute.UInt16 | MessageFieldAttribute.PayloadCount)]
    public ushort idCount;
    [MessageField(MessageFieldAttribute.UInt16 | MessageFieldAttribute.Array)]
    public ushort[] ids = new ushort[0];
}
}
