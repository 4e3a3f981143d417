/*
 * Exposes AggregateServiceClass to the message framework under the SlaControl category. Its two
 * field descriptors are listed in the order Pack writes the fields. Each descriptor's getter and
 * setter go straight through the structure's properties, so framework edits skip unchanged values
 * and raise the same change notifications as direct assignment.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class AggregateServiceClassDescriptor : StructureDescriptor<AggregateServiceClass>
    {
        public AggregateServiceClassDescriptor() : base(@"AggregateServiceClass", @"Aggregate Service Class", @"A single service class for aggregate bandwidth provisioning", Categories.SlaControl, null)
        {
        }
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
{
new AggregateServiceClass_BandwidthFieldDescriptor(),
new AggregateServiceClass_BurstFieldDescriptor()
};
        }
    }

    internal class AggregateServiceClass_BandwidthFieldDescriptor : FieldDescriptor<uint, AggregateServiceClass>
    {
        /// <summary>
        /// The description states the unit, Kbps, while the value itself is the raw UInt32 that
        /// Pack writes.
        /// </summary>
        public AggregateServiceClass_BandwidthFieldDescriptor() : base(@"Bandwidth", @"Bandwidth", @"Bandwidth (Kbps)")
        {
        }
        public override uint GetValue(AggregateServiceClass parent)
        {
            return parent.Bandwidth;
        }
        public override void SetValue(AggregateServiceClass parent, uint value)
        {
            parent.Bandwidth = value;
        }
    }

    internal class AggregateServiceClass_BurstFieldDescriptor : FieldDescriptor<ushort, AggregateServiceClass>
    {
        /// <summary>
        /// The description states the unit, KB, for the raw UInt16 that Pack writes.
        /// </summary>
        public AggregateServiceClass_BurstFieldDescriptor() : base(@"Burst", @"Burst", @"Burst size KB")
        {
        }
        public override ushort GetValue(AggregateServiceClass parent)
        {
            return parent.Burst;
        }
        public override void SetValue(AggregateServiceClass parent, ushort value)
        {
            parent.Burst = value;
        }
    }
}
