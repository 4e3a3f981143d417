/*
 * Describes LueTrackingTableBinary under the Developer category. GetFields lists only
 * BinaryTableNum, the one field this variant adds to LueTrackingTable.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class LueTrackingTableBinaryDescriptor : StructureDescriptor<LueTrackingTableBinary>
    {
        public LueTrackingTableBinaryDescriptor()
            : base("LueTrackingTableBinary", "Lue Tracking Table Binary", "", Categories.Developer, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]{
                new LueTrackingTableBinary_BinaryTableNumFieldDescriptor()
            };
        }
    }
}
