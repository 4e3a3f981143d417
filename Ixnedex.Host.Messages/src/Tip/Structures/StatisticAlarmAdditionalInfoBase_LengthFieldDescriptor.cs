/*
 * Exposes the Length of a statistic-alarm additional-info structure as a read-only byte field. It
 * is the length field named in the base descriptor's length info.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    class StatisticAlarmAdditionalInfoBase_LengthFieldDescriptor : FieldDescriptor<byte, StatisticAlarmAdditionalInfoBase>
    {
        public StatisticAlarmAdditionalInfoBase_LengthFieldDescriptor()
            : base("Length", "Length", "The length of information to follow")
        {
        }

        /// <summary>
        /// False, so the framework does not write Length through this descriptor; only GetValue is
        /// overridden.
        /// </summary>
        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }

        public override byte GetValue(StatisticAlarmAdditionalInfoBase parent)
        {
            return parent.Length;
        }
    }
}
