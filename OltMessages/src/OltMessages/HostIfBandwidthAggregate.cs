/*
 * Get or Set request for aggregate bandwidth on one OLT port. It carries an overall
 * AggregateBandwidth struct, then a per-priority array whose element count goes in priorityCount.
 * SetToSetMessage and SetToGetMessage pick the type and id passed to SetType. Both SetLength
 * overloads hand the resizing to ICanGetSetLengthHelper, passing this instance.
 */
using AutoPacker;

namespace OltMessages
{
public class HostIfBandwidthAggregate : AutoPackMessage, ISetMessage, IGetMessage, INoLabel, ICanSetCountAndArrayLength
{
    public void SetToSetMessage()
    {
        SetType(MessageTypes.Set, MessageIds.SetAggregateBandwidth);
    }
    public void SetToGetMessage()
    {
        SetType(MessageTypes.Get, MessageIds.GetAggregateBandwidth);
    }

    /// <summary>
    /// This overload names the field to resize by its reflection FieldInfo; the next one names the
    /// count field by string. Both forward their arguments unchanged.
    /// </summary>
    public void SetLength(System.Reflection.FieldInfo fiToSet, int newLength)
    {
        ICanGetSetLengthHelper.SetLength(this, fiToSet, newLength);
    }

    public void SetLength(string countFieldName, int newLength)
    {
        ICanGetSetLengthHelper.SetLength(this, countFieldName, newLength);
    }

    [MessageField(MessageFieldAttribute.sUInt16 | MessageFieldAttribute.ObjectLabel)]
    public Utilities. PortLabel oltPort = Utilities. PortLabel.Default;
    [MessageField(MessageFieldAttribute.Struct)]
    public AggregateBandwidth totalBandwidth = new AggregateBandwidth();
    /// <summary>
    /// Marked PayloadCount for perPriBandwidth. Nothing in this class changes it when that array is
    /// reassigned.
    /// </summary>
    [MessageField(MessageFieldAttribute.Byte | MessageFieldAttribute.PayloadCount)]
    public byte priorityCount;
    [MessageField(MessageFieldAttribute.Struct)]
    public AggregateBandwidth[] perPriBandwidth = new AggregateBandwidth[0];
}
}
