/*
 * Describes the PortLabel structure to the message framework as two fields, each descriptor
 * reading or writing one PortLabel property. The field order, Mac then Port, is the order
 * PortLabel.Pack writes them, giving the 6 plus 2 bytes counted by GetByteLength.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    internal class PortLabelDescriptor : StructureDescriptor<PortLabel>
    {
        public PortLabelDescriptor()
            : base("PortLabel", "Port Label", "An OLT/ONU port label", Categories.Misc, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[2]
            {
                new PortLabel_MacFieldDescriptor(),
                new PortLabel_PortFieldDescriptor()
            };
        }
    }

    internal class PortLabel_MacFieldDescriptor : FieldDescriptor<MacAddress, PortLabel>
    {
        public PortLabel_MacFieldDescriptor()
            : base("Mac", "MAC", "The 6 byte mac address bytes")
        {
        }

        public override MacAddress GetValue(PortLabel parent)
        {
            return parent.Mac;
        }

        public override void SetValue(PortLabel parent, MacAddress value)
        {
            // The PortLabel.Mac setter throws ArgumentNullException for null and raises
            // PropertyChanged only when the value differs.
            parent.Mac = value;
        }
    }

    internal class PortLabel_PortFieldDescriptor : FieldDescriptor<ushort, PortLabel>
    {
        public PortLabel_PortFieldDescriptor()
            : base("Port", "Port", "The OLT/ONU port in question")
        {
        }

        public override ushort GetValue(PortLabel parent)
        {
            return parent.Port;
        }

        public override void SetValue(PortLabel parent, ushort value)
        {
            // Any ushort is accepted, because Port has no range check.
            parent.Port = value;
        }
    }
}
