using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// Describes the <see cref="TelbezoDbaQueueSet"/> structure.
    /// </summary>
    internal class TelbezoDbaQueueSetDescriptor : StructureDescriptor<TelbezoDbaQueueSet>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoDbaQueueSetDescriptor"/> class.
        /// </summary>
        public TelbezoDbaQueueSetDescriptor()
            : base("TelbezoDbaQueueSet", "Telbezo Dba Queue Set", "Single queue set for the get/set link TELBEZO DBA parameters message", Ixnedex.Host.Messages.Categories.Telbezo, null)
        {
        }

        /// <summary>
        /// Gets the sequence of fields.
        /// </summary>
        /// <value>
        /// The field descriptors.
        /// </value>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Field order here follows the wire order used by Pack and Unpack: Reported first,
            // then Thresholds.
            return new IFieldDescriptor[]
            {
                new TelbezoDbaQueueSet_ReportedFieldDescriptor(),
                new TelbezoDbaQueueSet_ThresholdsFieldDescriptor(),
            };
        }
    }
}
