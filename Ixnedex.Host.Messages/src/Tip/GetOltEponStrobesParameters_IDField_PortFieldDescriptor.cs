/*
 * Gives typed get and set access to the Port label on both the request base and the response base
 * of message 361. This lets the single descriptor serve as the ID field, the request field and the
 * first response field.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
  internal class GetOltEponStrobesParameters_IDField_PortFieldDescriptor: FieldDescriptor<PortLabel, GetOltEponStrobesParametersRequestBase, GetOltEponStrobesParametersResponseBase>
    {
        public GetOltEponStrobesParameters_IDField_PortFieldDescriptor()
            : base("Port",
                   "Port",
                   @"Target port")
        {
        }

        /// <summary>
        /// The request overloads mirror the response overloads below, so Port can be read from or
        /// written to either message through one descriptor.
        /// </summary>
        public override PortLabel GetValue(GetOltEponStrobesParametersRequestBase parent)
        {
            return parent.Port;
        }

        public override void SetValue(GetOltEponStrobesParametersRequestBase parent, PortLabel value)
        {
            parent.Port = value;
        }

        public override PortLabel GetValue(GetOltEponStrobesParametersResponseBase parent)
        {
            return parent.Port;
        }

        public override void SetValue(GetOltEponStrobesParametersResponseBase parent, PortLabel value)
        {
            parent.Port = value;
        }
    }
}
