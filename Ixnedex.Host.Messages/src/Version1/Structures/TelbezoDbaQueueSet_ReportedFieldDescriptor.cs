using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// Describes the <see cref="TelbezoDbaQueueSet.Reported"/> field.
    /// </summary>
    internal class TelbezoDbaQueueSet_ReportedFieldDescriptor : FieldDescriptor<byte, TelbezoDbaQueueSet>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoDbaQueueSet_ReportedFieldDescriptor"/> class.
        /// </summary>
        public TelbezoDbaQueueSet_ReportedFieldDescriptor()
            : base("Reported", "Reported", "Bitmap of which of the following thresholds are to be used")
        {
        }

        /// <summary>
        /// Retrieves the value of the <see cref="TelbezoDbaQueueSet.Reported"/> field of the object.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <returns>The value of the field.</returns>
        public override byte GetValue(TelbezoDbaQueueSet parent)
        {
            // Returns the raw bitmap; no check is made that each set bit falls within the eight
            // thresholds.
            return parent.Reported;
        }

        /// <summary>
        /// Sets the value of the <see cref="TelbezoDbaQueueSet.Reported"/> field of the object.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <param name="value">The value to set.</param>
        public override void SetValue(TelbezoDbaQueueSet parent, byte value)
        {
            // Goes through the property, so a change raises PropertyChanged.
            parent.Reported = value;
        }
    }
}
