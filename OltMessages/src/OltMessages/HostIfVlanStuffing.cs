/*
 * Get or Set request for the VLAN stuffing option, carrying one InsertTags byte followed by a
 * 16-bit reserved field.
 */
using AutoPacker;

namespace OltMessages
{
public class HostIfVlanStuffing : AutoPackMessage, IGetMessage, ISetMessage
{
	public void SetToGetMessage() 
	{
        SetType(MessageTypes.Get, MessageIds.GetVlanStuffingOption);
	}
	public void SetToSetMessage() 
	{
        SetType(MessageTypes.Set, MessageIds.SetVlanStuffingOption);
	}

    [MessageField(MessageFieldAttribute.Byte)]
    public byte InsertTags;
    [MessageField(MessageFieldAttribute.Int16)]
    public ushort reserved;
}
}
