/*
 * Describes the StatisticAlarmInfoTest structure to the message framework under the Alarms
 * category. It exposes SecondsHigh and SecondsLow as two unsigned integer fields that read and
 * write through the structure's properties.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class StatisticAlarmInfoTestDescriptor : StructureDescriptor<StatisticAlarmInfoTest>
    {
        public StatisticAlarmInfoTestDescriptor()
            : base("StatisticAlarmInfoTest", "Statistic Alarm Info Test", @"Provisioning to set up a statistic alarm for ping-pong test", Categories.Alarms)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Fields are listed in the same order Pack writes them, SecondsHigh before SecondsLow.
            // The AlarmType classifier is not listed, since its setter rejects any value but Test.
            return new IFieldDescriptor[] {
            new StatisticAlarmInfoTest_SecondsHighFieldDescriptor(),
            new StatisticAlarmInfoTest_SecondsLowFieldDescriptor()
            };
        }
    }

    internal class StatisticAlarmInfoTest_SecondsHighFieldDescriptor : FieldDescriptor<uint, StatisticAlarmInfoTest>
    {
        public StatisticAlarmInfoTest_SecondsHighFieldDescriptor()
            : base("SecondsHigh", "Seconds High", @"Number of seconds to keep the alarm high (period)")
        {
        }

        public override uint GetValue(StatisticAlarmInfoTest parent)
        {
            return parent.SecondsHigh;
        }
        /// <summary>
        /// Setting through the property raises PropertyChanged only when the value actually
        /// changes; for example, writing 5 over an existing 5 raises nothing.
        /// </summary>
        public override void SetValue(StatisticAlarmInfoTest parent, uint value)
        {
            parent.SecondsHigh = value;
        }
    }
    internal class StatisticAlarmInfoTest_SecondsLowFieldDescriptor : FieldDescriptor<uint, StatisticAlarmInfoTest>
    {
        public StatisticAlarmInfoTest_SecondsLowFieldDescriptor()
            : base("SecondsLow", "Seconds Low", @"Number of seconds to keep the alarm low (period)")
        {

        }

        public override uint GetValue(StatisticAlarmInfoTest parent)
        {
            return parent.SecondsLow;
        }
        /// <summary>
        /// Same rule as SecondsHigh: a repeated value raises no change event.
        /// </summary>
        public override void SetValue(StatisticAlarmInfoTest parent, uint value)
        {
            parent.SecondsLow = value;
        }
    }
}
