/*
 * Get-only request that names one domain through its Label field and returns that domain's
 * multicast groups as an IpmcGroupContainer array with no count field.
 */
using AutoPacker;

namespace OltMessages
{

public class HostIfIgmpDomainGroupsGetAll : AutoPackMessage, IGetMessage
{
    public void SetToGetMessage()
    {
        SetType(MessageTypes.Get, MessageIds.GetIpmcDomainAllGroups);
    }

    [MessageField(MessageFieldAttribute.sUInt16 | MessageFieldAttribute.Label)]
    public ushort domainId;

    [MessageField(MessageFieldAttribute.Struct | MessageFieldAttribute.Array)]
    public IpmcGroupContainer[] groups = new IpmcGroupContainer[0];
}
}
