/*
 * Registers the message class under identifier 0x8011 with its name, display text, description and
 * the PPPoE category, and describes each of its four fields. Each field descriptor class gives
 * generic access to one property by name, display name and description. It reads and writes
 * through the message's properties, so writes keep the setters' null checks and change
 * notification. No converters are supplied in either direction.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;
namespace Ixnedex.Host.Messages.Tip
{
internal class PppoeSessionBindForLegacyBridgingModesDescriptor : MessageDescriptor
{
/// <summary>
/// The identifier passed here must equal the value the message class returns as its MessageID.
/// </summary>
public PppoeSessionBindForLegacyBridgingModesDescriptor()
    : base(null, typeof(PppoeSessionBindForLegacyBridgingModesMessage), 0x8011, "PppoeSessionBindForLegacyBridgingModes", "PPPoE Session Bind (for Legacy Bridging Modes)", "Sent by the OLT when a PPPoE session binding has completed", Categories.Pppoe)
{
}

public override IEnumerable<IMessageConverter> RequestConverters
{
    get
    {
        // A new empty array is returned on each call, so there is nothing to convert for requests;
        // ResponseConverters below works the same way.
        return new IMessageConverter[] {};
    }
}
public override IEnumerable<IMessageConverter> ResponseConverters
{
    get
    {
        return new IMessageConverter[] {};
    }
}

public override IEnumerable<IFieldDescriptor> GetAllFields()
{
    // The fields are listed in wire order (Link, ClientMac, SessionId, Vid), matching Pack and
    // Unpack.
    var array = new IFieldDescriptor[] 
    {
            new PppoeSessionBindForLegacyBridgingModes_Response_LinkFieldDescriptor(),
            new PppoeSessionBindForLegacyBridgingModes_Response_ClientMacFieldDescriptor(),
            new PppoeSessionBindForLegacyBridgingModes_Response_SessionIdFieldDescriptor(),
            new PppoeSessionBindForLegacyBridgingModes_Response_VidFieldDescriptor(),
    };
    return array;
}
public override IEnumerable<IFieldDescriptor> GetResponseFields()
{
    // These are the same four fields as GetAllFields, and each call builds fresh descriptor
    // instances.
    var array = new IFieldDescriptor[] 
    {
            new PppoeSessionBindForLegacyBridgingModes_Response_LinkFieldDescriptor(),
            new PppoeSessionBindForLegacyBridgingModes_Response_ClientMacFieldDescriptor(),
            new PppoeSessionBindForLegacyBridgingModes_Response_SessionIdFieldDescriptor(),
            new PppoeSessionBindForLegacyBridgingModes_Response_VidFieldDescriptor(),
    };
    return array;
}
}
internal class PppoeSessionBindForLegacyBridgingModes_Response_LinkFieldDescriptor : FieldDescriptor<MacAddress, PppoeSessionBindForLegacyBridgingModesMessage>
{
public PppoeSessionBindForLegacyBridgingModes_Response_LinkFieldDescriptor()
    :base("Link", "Link", "OLT logical link associated with client")
{
}
public override MacAddress GetValue(PppoeSessionBindForLegacyBridgingModesMessage parent)
{
    return parent.Link;
}
public override void SetValue(PppoeSessionBindForLegacyBridgingModesMessage parent, MacAddress value)
{
    // This goes through the Link setter, so a null value throws ArgumentNullException and a value
    // equal to the current one is ignored.
    parent.Link = value;
}
}
internal class PppoeSessionBindForLegacyBridgingModes_Response_ClientMacFieldDescriptor : FieldDescriptor<MacAddress, PppoeSessionBindForLegacyBridgingModesMessage>
{
public PppoeSessionBindForLegacyBridgingModes_Response_ClientMacFieldDescriptor()
    :base("ClientMac", "Client MAC", "Client MAC address")
{
}
public override MacAddress GetValue(PppoeSessionBindForLegacyBridgingModesMessage parent)
{
    return parent.ClientMac;
}
public override void SetValue(PppoeSessionBindForLegacyBridgingModesMessage parent, MacAddress value)
{
    parent.ClientMac = value;
}
}
internal class PppoeSessionBindForLegacyBridgingModes_Response_SessionIdFieldDescriptor : FieldDescriptor<UInt16, PppoeSessionBindForLegacyBridgingModesMessage>
{
public PppoeSessionBindForLegacyBridgingModes_Response_SessionIdFieldDescriptor()
    :base("SessionId", "Session ID", "Client PPPoE session ID")
{
}
public override UInt16 GetValue(PppoeSessionBindForLegacyBridgingModesMessage parent)
{
    return parent.SessionId;
}
public override void SetValue(PppoeSessionBindForLegacyBridgingModesMessage parent, UInt16 value)
{
    // Any UInt16 is accepted; the setter skips the change event only when the value is unchanged.
    parent.SessionId = value;
}
}
internal class PppoeSessionBindForLegacyBridgingModes_Response_VidFieldDescriptor : FieldDescriptor<UInt16, PppoeSessionBindForLegacyBridgingModesMessage>
{
public PppoeSessionBindForLegacyBridgingModes_Response_VidFieldDescriptor()
    :base("Vid", "Vid", "Network VLAN ID")
{
}
public override UInt16 GetValue(PppoeSessionBindForLegacyBridgingModesMessage parent)
{
    return parent.Vid;
}
public override void SetValue(PppoeSessionBindForLegacyBridgingModesMessage parent, UInt16 value)
{
    parent.Vid = value;
}
}
}
