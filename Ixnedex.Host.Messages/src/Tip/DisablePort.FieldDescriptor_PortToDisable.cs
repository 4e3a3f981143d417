/*
 * Binds the DisablePort message's PortToDisable label to both the request and the response
 * objects, so framework code can read or write the port through one descriptor.
 * DisablePortDescriptor lists it as the ID, request and response field alike.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    internal class DisablePort_IDField_PortToDisableFieldDescriptor : FieldDescriptor<PortLabel, DisablePortRequest, DisablePortResponse>
    {
        public DisablePort_IDField_PortToDisableFieldDescriptor()
            : base("PortToDisable", "Port To Disable", "OLT/ONU port to disable")
        {
        }

        public override PortLabel GetValue(DisablePortRequest parent)
        {
            return parent.PortToDisable;
        }

        public override void SetValue(DisablePortRequest parent, PortLabel value)
        {
            // Assigning null here throws ArgumentNullException from the PortToDisable property
            // setter.
            parent.PortToDisable = value;
        }

        public override PortLabel GetValue(DisablePortResponse parent)
        {
            return parent.PortToDisable;
        }

        public override void SetValue(DisablePortResponse parent, PortLabel value)
        {
            parent.PortToDisable = value;
        }
    }
}
