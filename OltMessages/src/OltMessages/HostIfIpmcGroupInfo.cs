/*
 * Get, Set or Delete request for per-group multicast information in one domain. The three SetTo
 * methods share one layout and differ only in the type and id given to SetType.
 */
using AutoPacker;

namespace OltMessages
{

public class HostIfIpmcGroupInfo : AutoPackMessage, IGetMessage, ISetMessage, IDeleteMessage
{
    public void SetToGetMessage()
    {
        SetType(MessageTypes.Get, MessageIds.GetIpmcPerGroupInfo);
    }
    public void SetToSetMessage()
    {
        SetType(MessageTypes.Set, MessageIds.SetIpmcPerGroupInfo);
    }
    public void SetToDeleteMessage()
    {
        SetType(MessageTypes.Delete, MessageIds.DeleteIpmcPerGroupInfo);
    }

    [MessageField(MessageFieldAttribute.sUInt16 | MessageFieldAttribute.Label)]
    public ushort domainId;
    /// <summary>
    /// PayloadCount for groupInfo. It is 16 bits wide, unlike the byte counts in most of these
    /// messages.
    /// </summary>
    [MessageField(MessageFieldAttribute.UInt16 | MessageFieldAttribute.PayloadCount)]
    public ushort numberOfGroupBandwidthEntries;

    [MessageField(MessageFieldAttribute.Struct | MessageFieldAttribute.Array)]
    public IpmcGroupInfo[] groupInfo = new IpmcGroupInfo[0];
}
}
