using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// Describes the <see cref="TelbezoOnuCapabilitiesParams.NumQueuesPerPortDnMax"/> field.
    /// </summary>
    internal class TelbezoOnuCapabilitiesParams_NumQueuesPerPortDnMaxFieldDescriptor : FieldDescriptor<byte,TelbezoOnuCapabilitiesParams>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoOnuCapabilitiesParams_NumQueuesPerPortDnMaxFieldDescriptor"/> class.
        /// </summary>
        public TelbezoOnuCapabilitiesParams_NumQueuesPerPortDnMaxFieldDescriptor()
            : base("NumQueuesPerPortDnMax", "Num Queues Per Port Dn Max", "Max number of queues per port downstream")
        {
        }

        /// <summary>
        /// Retrieves the value of the <see cref="TelbezoOnuCapabilitiesParams.NumQueuesPerPortDnMax"/> field of the object.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <returns>The value of the field.</returns>
        public override byte GetValue(TelbezoOnuCapabilitiesParams parent)
        {
            // Reads the per-port downstream limit straight from the parent. It is distinct from
            // the unit-wide NumDownstreamQueues total, and the byte type bounds it to 0 through
            // 255.
            return parent.NumQueuesPerPortDnMax;
        }

        /// <summary>
        /// Sets the value of the <see cref="TelbezoOnuCapabilitiesParams.NumQueuesPerPortDnMax"/> field of the object.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <param name="value">The value to set.</param>
        public override void SetValue(TelbezoOnuCapabilitiesParams parent, byte value)
        {
            // Assigns directly; nothing here checks that this value stays within
            // NumDownstreamQueues.
            parent.NumQueuesPerPortDnMax = value;
        }
    }
}
