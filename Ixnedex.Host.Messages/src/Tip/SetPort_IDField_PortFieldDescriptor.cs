/*
 * Gives the framework read and write access to the Port of both SetPortRequest and SetPortResponse
 * through one descriptor, which lets it serve as the ID field shared by both.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    class SetPort_IDField_PortFieldDescriptor : FieldDescriptor<PortLabel, SetPortRequest, SetPortResponse>
    {
        public SetPort_IDField_PortFieldDescriptor()
            : base("Port", "Port", "OLT/ONU port to manage")
        {
        }

        public override PortLabel GetValue(SetPortRequest parent)
        {
            return parent.Port;
        }

        /// <summary>
        /// Goes through the Port setter, so a null value throws ArgumentNullException.
        /// </summary>
        public override void SetValue(SetPortRequest parent, PortLabel value)
        {
            parent.Port = value;
        }

        public override PortLabel GetValue(SetPortResponse parent)
        {
            return parent.Port;
        }

        public override void SetValue(SetPortResponse parent, PortLabel value)
        {
            parent.Port = value;
        }
    }
}
