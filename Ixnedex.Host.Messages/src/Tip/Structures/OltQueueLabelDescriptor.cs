/*
 * Registers metadata for OltQueueLabel in the miscellaneous category, with a null final argument.
 * It lists its two field descriptors in wire order: path endpoint, then queue index.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Structures
{
  internal class OltQueueLabelDescriptor : StructureDescriptor<OltQueueLabel>
  {
    public OltQueueLabelDescriptor(): base("OltQueueLabel", "OLT Queue Label", "Identifies an OLT queue", Categories.Misc, null)
    {}
    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      return new IFieldDescriptor[]
        {
          new OltQueueLabel_PathEndpointFieldDescriptor(),
          new OltQueueLabel_QueueIndexFieldDescriptor()
        };
    }
  }
}
