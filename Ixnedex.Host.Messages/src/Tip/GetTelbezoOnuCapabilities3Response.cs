/*
 * Gives by-name access to the three fields of the GetTelbezoOnuCapabilities3 response. Each
 * descriptor pairs a name, display name and description with a getter and a setter on the response
 * object.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    internal class GetTelbezoOnuCapabilities3_Response_LinkMacFieldDescriptor : FieldDescriptor<MacAddress, GetTelbezoOnuCapabilities3Response>
    {
        public GetTelbezoOnuCapabilities3_Response_LinkMacFieldDescriptor()
            : base("LinkMac", "Link Mac", "Specifies an ONU")
        {
        }

        public override MacAddress GetValue(GetTelbezoOnuCapabilities3Response parent) => parent.LinkMac;

        public override void SetValue(GetTelbezoOnuCapabilities3Response parent, MacAddress value) => parent.LinkMac = value;
    }
    /// <summary>
    /// IsIPv6Aware is exposed as a raw byte, not a bool; per its description, a set value means
    /// IPv6 awareness is supported.
    /// </summary>
    internal class GetTelbezoOnuCapabilities3_Response_IsIPv6AwareFieldDescriptor : FieldDescriptor<byte, GetTelbezoOnuCapabilities3Response>
    {
        public GetTelbezoOnuCapabilities3_Response_IsIPv6AwareFieldDescriptor()
            : base("IsIPv6Aware", "Is IPv6 Aware", "If this is set, IPv6 aware is supported")
        {
        }

        public override byte GetValue(GetTelbezoOnuCapabilities3Response parent) => parent.IsIPv6Aware;

        public override void SetValue(GetTelbezoOnuCapabilities3Response parent, byte value) => parent.IsIPv6Aware = value;
    }
    /// <summary>
    /// Values pass as the TelbezoOnuPowerSupplyControlType enum. None of these three descriptors
    /// overrides CanSetValue, unlike the read-only count descriptor in the binding messages.
    /// </summary>
    internal class GetTelbezoOnuCapabilities3_Response_PowerCtrlTypeFieldDescriptor : FieldDescriptor<TelbezoOnuPowerSupplyControlType, GetTelbezoOnuCapabilities3Response>
    {
        public GetTelbezoOnuCapabilities3_Response_PowerCtrlTypeFieldDescriptor()
            : base("PowerCtrlType", "Power Ctrl Type", "ONU Power Supply Control")
        {
        }

        public override TelbezoOnuPowerSupplyControlType GetValue(GetTelbezoOnuCapabilities3Response parent) => parent.PowerCtrlType;

        public override void SetValue(GetTelbezoOnuCapabilities3Response parent, TelbezoOnuPowerSupplyControlType value) => parent.PowerCtrlType = value;
    }
}
