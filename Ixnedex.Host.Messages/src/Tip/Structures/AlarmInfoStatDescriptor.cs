/*
 * Registers AlarmInfoStat with the framework under the Alarms category and lists StatId as its
 * only field. The field descriptor reads and writes through the StatId property, so setting null
 * throws ArgumentNullException and setting the same instance does nothing.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class AlarmInfoStatDescriptor : StructureDescriptor<AlarmInfoStat>
    {
        public AlarmInfoStatDescriptor() : base(@"AlarmInfoStat", @"Alarm Info Stat", @"An alarm referencing a statistic", Categories.Alarms, null)
        {
        }
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
{
new AlarmInfoStat_StatIdFieldDescriptor()
};
        }
    }
    internal class AlarmInfoStat_StatIdFieldDescriptor : FieldDescriptor<StatId, AlarmInfoStat>
    {
        public AlarmInfoStat_StatIdFieldDescriptor() : base(@"StatId", @"Stat ID", @"Statistic ID")
        {
        }
        public override StatId GetValue(AlarmInfoStat parent)
        {
            return parent.StatId;
        }
        public override void SetValue(AlarmInfoStat parent, StatId value)
        {
            parent.StatId = value;
        }
    }
}
