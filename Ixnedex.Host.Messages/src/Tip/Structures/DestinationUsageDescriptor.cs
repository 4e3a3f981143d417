/*
 * Describes DestinationUsage to the framework under category Domain. It lists the Id and
 * UsageCount field descriptors in the same order that Pack writes them, and each GetFields call
 * creates new descriptor instances.
 */
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// A destination ID with its usage count
    /// </summary>
    internal class DestinationUsageDescriptor : StructureDescriptor<DestinationUsage>
    {
        public DestinationUsageDescriptor() :
            base("DestinationUsage", "Destination Usage", "A destination ID with its usage count", Categories.Domain)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new DestinationUsage_IdFieldDescriptor(),
                new DestinationUsage_UsageCountFieldDescriptor(),
            };
        }
    }
}
