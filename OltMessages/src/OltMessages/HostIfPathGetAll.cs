/*
 * Get-only request for all paths, returned as PathInfo entries of a 16-bit id and a 16-bit usage
 * count, with no count field before the array.
 */
using AutoPacker;

namespace OltMessages
{
public class HostIfPathGetAll : AutoPackMessage, IGetMessage
{

    public void SetToGetMessage()
    {
        SetType(MessageTypes.Get, MessageIds.GetAllPaths);
    }

    [MessageField(MessageFieldAttribute.Struct)]
    public PathInfo[] info = new PathInfo[0];
}

public class PathInfo : AutoPackable
{
    [MessageField(MessageFieldAttribute.UInt16)]
    public ushort id;
    [MessageField(MessageFieldAttribute.UInt16)]
    public ushort usageCount;
}

}
