using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// Describes the <see cref="TelbezoOnuCapabilitiesParams.NumDownstreamQueues"/> field.
    /// </summary>
    internal class TelbezoOnuCapabilitiesParams_NumDownstreamQueuesFieldDescriptor : FieldDescriptor<byte,TelbezoOnuCapabilitiesParams>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoOnuCapabilitiesParams_NumDownstreamQueuesFieldDescriptor"/> class.
        /// </summary>
        public TelbezoOnuCapabilitiesParams_NumDownstreamQueuesFieldDescriptor()
            : base("NumDownstreamQueues", "Num Downstream Queues", "Number of downstream queues")
        {
        }

        /// <summary>
        /// Retrieves the value of the <see cref="TelbezoOnuCapabilitiesParams.NumDownstreamQueues"/> field of the object.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <returns>The value of the field.</returns>
        public override byte GetValue(TelbezoOnuCapabilitiesParams parent)
        {
            // Reads straight from the parent with no null check. This is the total across the
            // unit, unlike NumQueuesPerPortDnMax, which is a per-port limit.
            return parent.NumDownstreamQueues;
        }

        /// <summary>
        /// Sets the value of the <see cref="TelbezoOnuCapabilitiesParams.NumDownstreamQueues"/> field of the object.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <param name="value">The value to set.</param>
        public override void SetValue(TelbezoOnuCapabilitiesParams parent, byte value)
        {
            // Assigns directly; nothing here keeps this total consistent with the per-port
            // downstream maximum.
            parent.NumDownstreamQueues = value;
        }
    }
}
