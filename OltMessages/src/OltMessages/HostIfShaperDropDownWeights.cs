/*
 * Get or Set request for shaper drop-down weights on an OLT port. It has seven 16-bit levels
 * numbered DropDownLevel1 to DropDownLevel7, unlike the eight zero-based levels of the DBA polling
 * message.
 */
using AutoPacker;

namespace OltMessages
{
public class HostIfShaperDropDownWeights: AutoPackMessage, IGetMessage, ISetMessage, INoLabel
{
    public void SetToGetMessage()
    {
        SetType(MessageTypes.Get, MessageIds.GetShaperDropDownWeights);
    }
    public void SetToSetMessage()
    {
        SetType(MessageTypes.Set, MessageIds.SetShaperDropDownWeights);
    }

    /// <summary>
    /// Starts at PortLabel.Default until a port is assigned; every level starts at zero.
    /// </summary>
    [MessageField(MessageFieldAttribute.ObjectLabel)]
    public Utilities. PortLabel oltPort = Utilities. PortLabel.Default;

    [MessageField(MessageFieldAttribute.UInt16)]
    public ushort DropDownLevel1;
    [MessageField(MessageFieldAttribute.UInt16)]
    public ushort DropDownLevel2;
    [MessageField(MessageFieldAttribute.UInt16)]
    public ushort DropDownLevel3;
    [MessageField(MessageFieldAttribute.UInt16)]
    public ushort DropDownLevel4;
    [MessageField(MessageFieldAttribute.UInt16)]
    public ushort DropDownLevel5;
    [MessageField(MessageFieldAttribute.UInt16)]
    public ushort DropDownLevel6;
    [MessageField(MessageFieldAttribute.UInt16)]
    public ushort DropDownLevel7;
}
}
