/*
 * Exposes OltQueueLabel.PathEndpoint to the descriptor framework as a ushort field, read and
 * written through the property.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  internal class OltQueueLabel_PathEndpointFieldDescriptor: FieldDescriptor<ushort, OltQueueLabel>
  {
    public OltQueueLabel_PathEndpointFieldDescriptor(): base("PathEndpoint", "Path Endpoint", "User-defined destination endpoint ID")
    {
    }
    public override ushort GetValue(OltQueueLabel parent)
    {
      return parent.PathEndpoint;
    }
    /// <summary>
    /// Goes through the property setter, so an unchanged value raises no PropertyChanged and a
    /// changed one does.
    /// </summary>
    public override void SetValue(OltQueueLabel parent, ushort value)
    {
      parent.PathEndpoint = value;
    }
  }
}
