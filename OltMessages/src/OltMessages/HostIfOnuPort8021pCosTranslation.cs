using AutoPacker;

namespace OltMessages
{

/// <summary>
/// Get and set of a port's 802.1p class-of-service translation tables share this one layout.
/// </summary>
public class HostIfOnuPort8021pCosTranslation : AutoPackMessage, IGetMessage, ISetMessage
{
    public void SetToGetMessage()
    {
        SetType(MessageTypes.Get, MessageIds.GetOnuCosTranslation);
    }
    public void SetToSetMessage()
    {
        SetType(MessageTypes.Set, MessageIds.SetOnuCosTranslation);
    }
    [MessageField(MessageFieldAttribute.ObjectLabel)]
    public Utilities.PortLabel onuPort = Utilities.PortLabel.Default;
    [MessageField(MessageFieldAttribute.Byte)]
    public byte inputPriorityOptions;
    /// <summary>
    /// Counts the tables array; keep the two equal when adding or removing tables.
    /// </summary>
    [MessageField(MessageFieldAttribute.Byte | MessageFieldAttribute.PayloadCount)]
    public byte tableCount;
    [MessageField(MessageFieldAttribute.Array)]
    public OnuPortPriorityTranslationTables[] tables = new OnuPortPriorityTranslationTables[0];
}

/// <summary>
/// None of these fields has a MessageField attribute, unlike the other packable types here, so
/// which of them go on the wire depends on how the packer handles fields without the attribute.
/// </summary>
public class OnuPortPriorityTranslationTables : AutoPackable
{
    /// <summary> Priority type to specify the priorities. </summary>
    public OnuPortPriorityType priType;
    /// <summary> ONU Port Priority 0 min. </summary>
    public byte val0MinPri;
    /// <summary> ONU Port Priority 0 max. </summary>
    public byte val0MaxPri;
    /// <summary> ONU Port Priority 1 min. </summary>
    public byte val1MinPri;
    /// <summary> ONU Port Priority 1 max. </summary>
    public byte val1MaxPri;
    /// <summary> ONU Port Priority 2 min. </summary>
    public byte val2MinPri;
    /// <summary> ONU Port Priority 2 max. </summary>
    public byte val2MaxPri;
    /// <summary> ONU Port Priority 3 min. </summary>
    public byte val3MinPri;
    /// <summary> ONU Port Priority 3 max. </summary>
    public byte val3MaxPri;
    /// <summary> ONU Port Priority 4 min. </summary>
    public byte val4MinPri;
    /// <summary> ONU Port Priority 4 max. </summary>
    public byte val4MaxPri;
    /// <summary> ONU Port Priority 5 min. </summary>
    public byte val5MinPri;
    /// <summary> ONU Port Priority 5 max. </summary>
    public byte val5MaxPri;
    /// <summary> ONU Port Priority 6 min. </summary>
    public byte val6MinPri;
    /// <summary> ONU Port Priority 6 max. </summary>
    public byte val6MaxPri;
    /// <summary> ONU Port Priority 7 min. </summary>
    public byte val7MinPri;
    /// <summary> ONU Port Priority 7 max. </summary>
    public byte val7MaxPri;
}

}
