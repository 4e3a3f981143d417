/*
 * Enable or Disable request for one link, given by its MAC address, with a single ledMode byte
 * carried in both forms.
 */
using AutoPacker;

namespace OltMessages
{
public class HostIfLinkEnableDisable : AutoPackMessage, IEnableMessage, IDisableMessage
{
    public void SetToEnableMessage()
    {
        SetType(MessageTypes.Enable, MessageIds.EnableLink);
    }
    public void SetToDisableMessage()
    {
        SetType(MessageTypes.Disable, MessageIds.DisableLink);
    }

    [MessageField(MessageFieldAttribute.MacAddress)]
    public Utilities.MacAddress link = new Utilities.MacAddress(0);
    /// <summary>
    /// Neither SetTo method touches this field, so it keeps whatever value the caller assigned.
    /// </summary>
    [MessageField(MessageFieldAttribute.Byte)]
    public byte ledMode;
}
}
