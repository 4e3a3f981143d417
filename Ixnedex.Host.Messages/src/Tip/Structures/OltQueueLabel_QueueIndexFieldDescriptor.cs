/*
 * Exposes OltQueueLabel.QueueIndex to the descriptor framework as a ushort field, read and written
 * through the property.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  internal class OltQueueLabel_QueueIndexFieldDescriptor: FieldDescriptor<ushort, OltQueueLabel>
  {
    public OltQueueLabel_QueueIndexFieldDescriptor(): base("QueueIndex", "Queue Index", "Queue index relative to the destination endpoint")
    {
    }
    public override ushort GetValue(OltQueueLabel parent)
    {
      return parent.QueueIndex;
    }
    /// <summary>
    /// Goes through the property setter, so only an actual change raises PropertyChanged. Any
    /// ushort value is accepted.
    /// </summary>
    public override void SetValue(OltQueueLabel parent, ushort value)
    {
      parent.QueueIndex = value;
    }
  }
}
