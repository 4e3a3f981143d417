/*
 * Get-only request for IP multicast bandwidth in use per domain. It returns domainCount entries,
 * each an IgmpBandwidthInfo holding one domain id and two 32-bit bandwidth arrays.
 */
using AutoPacker;

namespace OltMessages
{

public class HostIfIgmpBandwidthInUse : AutoPackMessage, IGetMessage
{
    public void SetToGetMessage()
    {
        SetType(MessageTypes.Get, MessageIds.GetIpmcDomainBandwidthInUse);
    }

    [MessageField(MessageFieldAttribute.UInt16 | MessageFieldAttribute.PayloadCount)]
    public ushort domainCount;

    [MessageField(MessageFieldAttribute.Struct | MessageFieldAttribute.Array)]
    public IgmpBandwidthInfo[] bandwidthInfo = new IgmpBandwidthInfo[0];
}

public class IgmpBandwidthInfo : AutoPackable
{
    [MessageField(MessageFieldAttribute.sUInt16 | MessageFieldAttribute.Label)]
    public ushort domainId;
    /// <summary>
    /// Both counts precede both arrays, in the same order as the arrays. For example, with 2 NNIs
    /// and 4 EPONs, nniCount is 2, eponCount is 4, and the arrays hold 2 and 4 values.
    /// </summary>
    [MessageField(MessageFieldAttribute.Byte | MessageFieldAttribute.PayloadCount)]
    public byte nniCount;
    [MessageField(MessageFieldAttribute.Byte | MessageFieldAttribute.PayloadCount)]
    public byte eponCount;
    [MessageField (MessageFieldAttribute.UInt32 | MessageFieldAttribute.Array)]
    public uint[] ipmcBandwidthPerNni = new uint[0];
    [MessageField (MessageFieldAttribute.UInt32 | MessageFieldAttribute.Array)]
    public uint[]  ipmcBandwidthPerEpon = new uint[0];
}
}
