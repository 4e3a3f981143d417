using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// Describes the <see cref="TelbezoDbaQueueSet.Thresholds"/> field.
    /// </summary>
    internal class TelbezoDbaQueueSet_ThresholdsFieldDescriptor:FieldDescriptor<BoundedList<ushort>,TelbezoDbaQueueSet>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoDbaQueueSet_ThresholdsFieldDescriptor"/> class.
        /// </summary>
        public TelbezoDbaQueueSet_ThresholdsFieldDescriptor()
            :base("Thresholds","Thresholds","Reporting thresholds 0-7")
        {}

        /// <summary>
        /// Retrieves any list metadata that may exist.
        /// </summary>
        /// <returns></returns>
        public override IListFieldInfo GetListInfo()
        {
            // Min and max of 8 mirror the bounds the TelbezoDbaQueueSet constructor gives its list;
            // change both together.
            return new ListFieldInfo<ushort>(8,8,null,null);
        }

        /// <summary>
        /// Retrieves the value of the <see cref="TelbezoDbaQueueSet.Thresholds"/> field of the object.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <returns>The value of the field.</returns>
        public override BoundedList<ushort> GetValue(TelbezoDbaQueueSet parent)
        {
            // Returns the live list, so changes made through it alter the parent directly and
            // raise no property event.
            return parent.Thresholds;
        }

        /// <summary>
        /// Sets the value of the <see cref="TelbezoDbaQueueSet.Thresholds"/> field of the object.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <param name="value">The value to set.</param>
        public override void SetValue(TelbezoDbaQueueSet parent, BoundedList<ushort> value)
        {
            // The parent setter throws if the value is null or its bounds are not 8/8.
            parent.Thresholds = value;
        }
    }
}
