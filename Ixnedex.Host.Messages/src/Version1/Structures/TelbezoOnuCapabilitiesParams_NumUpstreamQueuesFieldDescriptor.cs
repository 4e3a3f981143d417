using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// Describes the <see cref="TelbezoOnuCapabilitiesParams.NumUpstreamQueues"/> field.
    /// </summary>
    internal class TelbezoOnuCapabilitiesParams_NumUpstreamQueuesFieldDescriptor : FieldDescriptor<byte,TelbezoOnuCapabilitiesParams>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoOnuCapabilitiesParams_NumUpstreamQueuesFieldDescriptor"/> class.
        /// </summary>
        public TelbezoOnuCapabilitiesParams_NumUpstreamQueuesFieldDescriptor()
            : base("NumUpstreamQueues", "Num Upstream Queues", "Number of upstream queues")
        {
        }

        /// <summary>
        /// Retrieves the value of the <see cref="TelbezoOnuCapabilitiesParams.NumUpstreamQueues"/> field of the object.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <returns>The value of the field.</returns>
        public override byte GetValue(TelbezoOnuCapabilitiesParams parent)
        {
            // Reads straight from the parent with no null check. This is the total across the
            // unit, unlike NumQueuesPerPortUpMax, which is a per-port limit.
            return parent.NumUpstreamQueues;
        }

        /// <summary>
        /// Sets the value of the <see cref="TelbezoOnuCapabilitiesParams.NumUpstreamQueues"/> field of the object.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <param name="value">The value to set.</param>
        public override void SetValue(TelbezoOnuCapabilitiesParams parent, byte value)
        {
            // Assigns directly; nothing here keeps this total consistent with the per-port
            // upstream maximum.
            parent.NumUpstreamQueues = value;
        }
    }
}
