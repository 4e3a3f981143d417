/*
 * Get or Set request for ingress policing on an ONU port. It has one rate-units byte for the
 * message and rateLevelCount entries, each pairing a traffic-type byte with a 32-bit maximum rate.
 */
using AutoPacker;

namespace OltMessages
{

public class HostIfOnuPortIngressPolicing : AutoPackMessage, IGetMessage, ISetMessage
{
    public void SetToGetMessage()
    {
        SetType(MessageTypes.Get, MessageIds.GetOnuIngressPolicing);
    }
    public void SetToSetMessage()
    {
        SetType(MessageTypes.Set, MessageIds.SetOnuIngressPolicing);
    }

    [MessageField(MessageFieldAttribute.ObjectLabel)]
    public Utilities. PortLabel onuPort = Utilities. PortLabel.Default;
    [MessageField(MessageFieldAttribute.Byte)]
    public OnuPortRateUnits rateUnits;
    /// <summary>
    /// Byte-wide, so it can count at most 255 rate levels.
    /// </summary>
    [MessageField(MessageFieldAttribute.Byte | MessageFieldAttribute.PayloadCount)]
    public byte rateLevelCount;
    [MessageField(MessageFieldAttribute.Array)]
    public OnuPortIngressRateLevel[] rateLevels = new OnuPortIngressRateLevel[0];
}

public class OnuPortIngressRateLevel : AutoPackable
{
    [MessageField(MessageFieldAttribute.Byte)]
    public OnuPortTrafficTypes TrafficType;
    [MessageField(MessageFieldAttribute.UInt32)]
    public uint MaximumRate;
}
}
