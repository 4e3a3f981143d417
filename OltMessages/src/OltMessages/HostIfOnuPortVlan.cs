/*
 * Get or Set request for an ONU port's VLAN setup. It holds option flags, a default port VLAN tag,
 * ingress and egress forwarding options, and a list of OnuPortVlan entries. Each entry gives tag
 * modifications for both directions, a reserved byte, the ingress VLAN tag and the translated tag.
 */
using AutoPacker;

namespace OltMessages
{

public class HostIfOnuPortVlan : AutoPackMessage, IGetMessage, ISetMessage
{
    public void SetToSetMessage()
    {
        SetType(MessageTypes.Set, MessageIds.SetOnuPortVlan);
    }
    public void SetToGetMessage()
    {
        SetType(MessageTypes.Get, MessageIds.GetOnuPortVlan);
    }

    [MessageField(MessageFieldAttribute.ObjectLabel)]
    public Utilities. PortLabel onuPort = Utilities. PortLabel.Default;
    [MessageField(MessageFieldAttribute.Byte)]
    public OnuPortVlanOptions options;
    /// <summary>
    /// A fresh VlanTag per message, so instances never share a default tag object.
    /// </summary>
    [MessageField(MessageFieldAttribute.VlanTag)]
    public Utilities.VlanTag portDefaultVlanTag = new Utilities.VlanTag();
    [MessageField(MessageFieldAttribute.Byte)]
    public OnuPortVlanFowardingOptions ingressOpt;
    [MessageField(MessageFieldAttribute.Byte)]
    public OnuPortVlanFowardingOptions egressOpt;
    /// <summary>
    /// PayloadCount for the vlanConfig array below.
    /// </summary>
    [MessageField(MessageFieldAttribute.Byte | MessageFieldAttribute.PayloadCount)]
    public ushort vlanCount;
    [MessageField(MessageFieldAttribute.Array)]
    public OnuPortVlan[] vlanConfig = new OnuPortVlan[0];
}

public class OnuPortVlan : AutoPackMessage
{
    [MessageField(MessageFieldAttribute.Byte)]
    public OnuPortVlanTagMod ingressMod;
    [MessageField(MessageFieldAttribute.Byte)]
    public OnuPortVlanTagMod egressMod;
    [MessageField(MessageFieldAttribute.Byte)]
    public byte reserved;
    /// <summary>
    /// Each entry creates its own VlanTag objects, so changing one entry's tags leaves other
    /// entries unchanged.
    /// </summary>
    [MessageField(MessageFieldAttribute.VlanTag)]
    public Utilities.VlanTag ingressVlanTag = new Utilities.VlanTag();
    [MessageField(MessageFieldAttribute.VlanTag)]
    public Utilities.VlanTag translatedVlanTag = new Utilities.VlanTag();
}
}
