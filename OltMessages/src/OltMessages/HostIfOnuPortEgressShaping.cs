/*
 * Get or Set request for egress shaping on an ONU link or port. Traffic types and rate units are
 * given once for the whole message, followed by shaperCount OnuPortEgressShaper entries. Each
 * shaper selects queues with a bitmap and carries a maximum rate, a burst size, a scheduling
 * algorithm and a variable-length list of byte weights.
 */
using AutoPacker;
using OltCommunicationLib;

namespace OltMessages
{

public class HostIfOnuPortEgressShaping : AutoPackMessage, IGetMessage, ISetMessage
{
    public void SetToGetMessage()
    {
        SetType(MessageTypes.Get, MessageIds.GetOnuEgressShaping);
    }
    public void SetToSetMessage()
    {
        SetType(MessageTypes.Set, MessageIds.SetOnuEgressShaping);
    }

    [MessageField(MessageFieldAttribute.TaggedLogicalLink)]
    public TaggedLabel onuLinkOrPort = OnuTaggedLogicalLinkLabel.Default;
    [MessageField(MessageFieldAttribute.Byte)]
    public OnuPortTrafficTypes trafficTypes;
    [MessageField(MessageFieldAttribute.Byte)]
    public OnuPortRateUnits rateUnits;
    [MessageField(MessageFieldAttribute.Byte | MessageFieldAttribute.PayloadCount)]
    public byte shaperCount;
    [MessageField(MessageFieldAttribute.Array)]
    public OnuPortEgressShaper[] shapers = new OnuPortEgressShaper[0];
}

public class OnuPortEgressShaper : AutoPackable
{
    /// <summary>
    /// One byte, so the bitmap can mark at most eight queues.
    /// </summary>
    [MessageField(MessageFieldAttribute.Byte)]
    public byte queueBitmap;
    [MessageField(MessageFieldAttribute.UInt32)]
    public uint maxRate;
    [MessageField(MessageFieldAttribute.UInt16)]
    public ushort burstSize;
    [MessageField(MessageFieldAttribute.Byte)]
    public OnuPortSchedulingAlgorithm schedulingAlgorithm;
    /// <summary>
    /// Counts the weights array directly after it; three weights mean a weightCount of 3 and a
    /// three-element array.
    /// </summary>
    [MessageField(MessageFieldAttribute.Byte | MessageFieldAttribute.PayloadCount)]
    public byte weightCount;
    [MessageField(MessageFieldAttribute.Byte | MessageFieldAttribute.Array)]
    public byte[] weights = new byte[0];
}

}
