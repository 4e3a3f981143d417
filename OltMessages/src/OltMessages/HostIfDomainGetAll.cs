/*
 * Get-only request for all domains, answered as an array of DomainGetAllInfo entries, each a
 * 16-bit id and a 16-bit usage count.
 */
using AutoPacker;

namespace OltMessages
{

public class HostIfDomainGetAll : AutoPackMessage, IGetMessage
{
    public void SetToGetMessage()
    {
        SetType(MessageTypes.Get, MessageIds.GetAllDomains);
    }

    /// <summary>
    /// Has no companion PayloadCount field and starts as an empty array.
    /// </summary>
    [MessageField(MessageFieldAttribute.Struct)]
    public DomainGetAllInfo[] info = new DomainGetAllInfo[0];
}

public class DomainGetAllInfo : AutoPackable
{
    [MessageField(MessageFieldAttribute.UInt16)]
    public ushort id;
    [MessageField(MessageFieldAttribute.UInt16)]
    public ushort usageCount;
}

}
