/*
 * Exposes a SetPath request's EndpointB to the message framework under a name, display name and
 * description. Its getter and setter pass straight through to the request property.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal class SetPath_Request_EndpointBFieldDescriptor : FieldDescriptor<PathEndpoint, SetPathRequestBase>
    {
        public SetPath_Request_EndpointBFieldDescriptor()
            : base("EndpointB", "Endpoint B", "Path endpoint B")
        {

        }

        public override Ixnedex.Host.Messages.Tip.Structures.PathEndpoint GetValue(SetPathRequestBase parent)
        {
            return parent.EndpointB;
        }

        public override void SetValue(SetPathRequestBase parent, Ixnedex.Host.Messages.Tip.Structures.PathEndpoint value)
        {
            parent.EndpointB = value;
        }
    }
}
