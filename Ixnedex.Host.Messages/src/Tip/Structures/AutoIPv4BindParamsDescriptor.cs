/*
 * Describes AutoIPv4BindParams to the message framework under the Layer3 category, with one field
 * descriptor per member. Each descriptor pairs a name, display name and description with a getter
 * and setter that go straight through the matching property. As a result, edits made through the
 * framework get the same equality skip, null rejection and change notification as direct
 * assignment.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class AutoIPv4BindParamsDescriptor : StructureDescriptor<AutoIPv4BindParams>
    {
        public AutoIPv4BindParamsDescriptor() : base(@"AutoIPv4BindParams", @"Auto I Pv4 Bind Params", @"Parameters for an autonomous IPv4 IP/MAC binding event", Categories.Layer3, null)
        {
        }
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Listed in the same order that Pack and Unpack handle the fields.
            return new IFieldDescriptor[]
{
new AutoIPv4BindParams_DestIDFieldDescriptor(),
new AutoIPv4BindParams_ClientMacFieldDescriptor(),
new AutoIPv4BindParams_ClientIPFieldDescriptor(),
new AutoIPv4BindParams_LinkMacFieldDescriptor(),
new AutoIPv4BindParams_ForwardingMacFieldDescriptor()
};
        }
    }
    internal class AutoIPv4BindParams_DestIDFieldDescriptor : FieldDescriptor<ushort, AutoIPv4BindParams>
    {
        public AutoIPv4BindParams_DestIDFieldDescriptor() : base(@"DestID", @"Dest I D", @"Destination ID")
        {
        }
        public override ushort GetValue(AutoIPv4BindParams parent)
        {
            return parent.DestID;
        }
        /// <summary>
        /// Goes through the DestID setter, so an unchanged value raises no notification.
        /// </summary>
        public override void SetValue(AutoIPv4BindParams parent, ushort value)
        {
            parent.DestID = value;
        }
    }

    internal class AutoIPv4BindParams_ClientMacFieldDescriptor : FieldDescriptor<MacAddress, AutoIPv4BindParams>
    {
        public AutoIPv4BindParams_ClientMacFieldDescriptor() : base(@"ClientMac", @"Client MAC", @"Client MAC address")
        {
        }
        /// <summary>
        /// Returns the live address object rather than a copy, so changing it in place alters the
        /// structure without raising PropertyChanged.
        /// </summary>
        public override MacAddress GetValue(AutoIPv4BindParams parent)
        {
            return parent.ClientMac;
        }
        /// <summary>
        /// A null value throws from the property's setter.
        /// </summary>
        public override void SetValue(AutoIPv4BindParams parent, MacAddress value)
        {
            parent.ClientMac = value;
        }
    }

    internal class AutoIPv4BindParams_ClientIPFieldDescriptor : FieldDescriptor<IpAddress, AutoIPv4BindParams>
    {
        public AutoIPv4BindParams_ClientIPFieldDescriptor() : base(@"ClientIP", @"Client I P", @"Client IP address")
        {
        }
        /// <summary>
        /// Hands back the structure's own IpAddress instance, with the same in-place effect as the
        /// MAC getters.
        /// </summary>
        public override IpAddress GetValue(AutoIPv4BindParams parent)
        {
            return parent.ClientIP;
        }
        public override void SetValue(AutoIPv4BindParams parent, IpAddress value)
        {
            parent.ClientIP = value;
        }
    }

    internal class AutoIPv4BindParams_LinkMacFieldDescriptor : FieldDescriptor<MacAddress, AutoIPv4BindParams>
    {
        public AutoIPv4BindParams_LinkMacFieldDescriptor() : base(@"LinkMac", @"Link MAC", @"Logical Link MAC address")
        {
        }
        /// <summary>
        /// Follows the ClientMac pattern, acting only on LinkMac.
        /// </summary>
        public override MacAddress GetValue(AutoIPv4BindParams parent)
        {
            return parent.LinkMac;
        }
        public override void SetValue(AutoIPv4BindParams parent, MacAddress value)
        {
            parent.LinkMac = value;
        }
    }

    internal class AutoIPv4BindParams_ForwardingMacFieldDescriptor : FieldDescriptor<MacAddress, AutoIPv4BindParams>
    {
        public AutoIPv4BindParams_ForwardingMacFieldDescriptor() : base(@"ForwardingMac", @"Forwarding MAC", @"Forwarding MAC address")
        {
        }
        /// <summary>
        /// Follows the ClientMac pattern, acting only on ForwardingMac.
        /// </summary>
        public override MacAddress GetValue(AutoIPv4BindParams parent)
        {
            return parent.ForwardingMac;
        }
        public override void SetValue(AutoIPv4BindParams parent, MacAddress value)
        {
            parent.ForwardingMac = value;
        }
    }
}
