/*
 * Exposes a SetPath request's EndpointA to the message framework under a name, display name and
 * description. Its getter and setter pass straight through to the request property.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal class SetPath_Request_EndpointAFieldDescriptor : FieldDescriptor<PathEndpoint, SetPathRequestBase>
    {
        public SetPath_Request_EndpointAFieldDescriptor()
            : base("EndpointA", "Endpoint A", "Path endpoint A")
        {

        }

        public override Ixnedex.Host.Messages.Tip.Structures.PathEndpoint GetValue(SetPathRequestBase parent)
        {
            return parent.EndpointA;
        }

        public override void SetValue(SetPathRequestBase parent, Ixnedex.Host.Messages.Tip.Structures.PathEndpoint value)
        {
            parent.EndpointA = value;
        }
    }
}
