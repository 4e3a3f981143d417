/*
 * Get-only request for multicast bandwidth in use at one destination, returning fifoCount 32-bit
 * values, one per FIFO.
 */
using AutoPacker;

namespace OltMessages
{
public class MessageIpmcBandwidthInUse : AutoPackMessage, IGetMessage
{
    public void SetToGetMessage()
    {
        SetType(MessageTypes.Get, MessageIds.GetIpmcBandwidthInUse);
    }

    /// <summary>
    /// Flagged DestinationID rather than Label, unlike the domain messages.
    /// </summary>
    [MessageField(MessageFieldAttribute.sUInt16 | MessageFieldAttribute.DestinationID)]
	public ushort destinationId;
    [MessageField(MessageFieldAttribute.UInt16 | MessageFieldAttribute.PayloadCount)]
	public ushort fifoCount;
    [MessageField(MessageFieldAttribute.UInt32 | MessageFieldAttribute.Array)]
	public uint[] ipmcBandwidthPerFifo = new uint[0];
}
}
