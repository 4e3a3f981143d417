/*
 * Get or Set request for one path, keyed by id. It holds a usage count and two PathEndpoint
 * structs, a and b, each created fresh per message.
 */
using AutoPacker;

namespace OltMessages
{
public class HostIfPathSetGet : AutoPackMessage, ISetMessage, IGetMessage
{
    public void SetToSetMessage()
    {
        SetType(MessageTypes.Set, MessageIds.SetPath);
    }
    public void SetToGetMessage()
    {
        SetType(MessageTypes.Get, MessageIds.GetPath);
    }

    [MessageField(MessageFieldAttribute.sUInt16|MessageFieldAttribute.Label)]
    public ushort id;
    /// <summary>
    /// Flagged IdentifierUser like the domain usage count, but as UInt16 here rather than sUInt16.
    /// </summary>
    [MessageField(MessageFieldAttribute.UInt16|MessageFieldAttribute.IdentifierUser)]
    public ushort usageCount;
    [MessageField(MessageFieldAttribute.Struct)]
    public PathEndpoint a = new PathEndpoint();
    [MessageField(MessageFieldAttribute.Struct)]
    public PathEndpoint b = new PathEndpoint();
}
}
