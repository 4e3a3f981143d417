/*
 * Get or Set request for one OLT EPON port's eight high-resolution DBA polling rates. The rates
 * are held as level0 through level7, each a 16-bit unsigned value. The two SetTo methods choose
 * between the Get and Set ids. The port label starts at PortLabel.Default and every level starts
 * at zero until filled.
 */
using AutoPacker;

namespace OltMessages
{
public class HostIfDbaPollingRateHighResolution : AutoPackMessage, IGetMessage, ISetMessage
{
    public void SetToGetMessage() 
    {
        SetType(MessageTypes.Get, MessageIds.GetDbaPollingRateHighResolution);
    }
    public void SetToSetMessage()
    {
        SetType(MessageTypes.Set, MessageIds.SetDbaPollingRateHighResolution);
    }

    /// <summary>
    /// Selects the target port. It is flagged ObjectLabel with no width flag, unlike the ushort
    /// level fields below it.
    /// </summary>
    [MessageField(MessageFieldAttribute.ObjectLabel)]
    public Utilities. PortLabel oltEpon = Utilities. PortLabel.Default;

    [MessageField(MessageFieldAttribute.UInt16)]
    public ushort level0;
    [MessageField(MessageFieldAttribute.UInt16)]
    public ushort level1;
    [MessageField(MessageFieldAttribute.UInt16)]
    public ushort level2;
    [MessageField(MessageFieldAttribute.UInt16)]
    public ushort level3;
    [MessageField(MessageFieldAttribute.UInt16)]
    public ushort level4;
    [MessageField(MessageFieldAttribute.UInt16)]
    public ushort level5;
    [MessageField(MessageFieldAttribute.UInt16)]
    public ushort level6;
    [MessageField(MessageFieldAttribute.UInt16)]
    public ushort level7;
}
}
