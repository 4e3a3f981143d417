using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// Describes the <see cref="TelbezoOnuCapabilitiesParams.NumQueuesPerPortUpMax"/> field.
    /// </summary>
    internal class TelbezoOnuCapabilitiesParams_NumQueuesPerPortUpMaxFieldDescriptor : FieldDescriptor<byte,TelbezoOnuCapabilitiesParams>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoOnuCapabilitiesParams_NumQueuesPerPortUpMaxFieldDescriptor"/> class.
        /// </summary>
        public TelbezoOnuCapabilitiesParams_NumQueuesPerPortUpMaxFieldDescriptor()
            : base("NumQueuesPerPortUpMax", "Num Queues Per Port Up Max", "Max number of queues per port upstream")
        {
        }

        /// <summary>
        /// Retrieves the value of the <see cref="TelbezoOnuCapabilitiesParams.NumQueuesPerPortUpMax"/> field of the object.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <returns>The value of the field.</returns>
        public override byte GetValue(TelbezoOnuCapabilitiesParams parent)
        {
            // Reads the per-port upstream limit straight from the parent. It is distinct from the
            // unit-wide NumUpstreamQueues total, and the byte type bounds it to 0 through 255.
            return parent.NumQueuesPerPortUpMax;
        }

        /// <summary>
        /// Sets the value of the <see cref="TelbezoOnuCapabilitiesParams.NumQueuesPerPortUpMax"/> field of the object.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <param name="value">The value to set.</param>
        public override void SetValue(TelbezoOnuCapabilitiesParams parent, byte value)
        {
            // Assigns directly; nothing here checks that this value stays within
            // NumUpstreamQueues.
            parent.NumQueuesPerPortUpMax = value;
        }
    }
}
