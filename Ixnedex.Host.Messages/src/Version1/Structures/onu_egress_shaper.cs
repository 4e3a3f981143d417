/*
 * Describes the Weights list of OnuEgressShaper to the message framework, together with a
 * read-only descriptor for its WeightsCount.
 */
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    internal class OnuEgressShaper_WeightsCountFieldDescriptor : FieldDescriptor<byte, OnuEgressShaper>
    {
        public OnuEgressShaper_WeightsCountFieldDescriptor()
            : base("WeightsCount", "Weights Count", "Number of elements in Weights")
        {
        }

        /// <summary>
        /// WeightsCount is read-only here: the descriptor overrides no SetValue and reports that
        /// the value cannot be set.
        /// </summary>
        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }

        public override byte GetValue(OnuEgressShaper parent)
        {
            return parent.WeightsCount;
        }
    }

    internal class OnuEgressShaper_WeightsFieldDescriptor : FieldDescriptor<BoundedList<byte>, OnuEgressShaper>
    {
        public OnuEgressShaper_WeightsFieldDescriptor()
            : base("Weights", "Weights", "Scheduling weights")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // Each call builds a new ListFieldInfo that includes a new WeightsCount descriptor.
            return new ListFieldInfo<byte>(null, 5, new OnuEgressShaper_WeightsCountFieldDescriptor(), null);
        }

        public override BoundedList<byte> GetValue(OnuEgressShaper parent)
        {
            return parent.Weights;
        }

        public override void SetValue(OnuEgressShaper parent, BoundedList<byte> value)
        {
            parent.Weights = value;
        }
    }
}
