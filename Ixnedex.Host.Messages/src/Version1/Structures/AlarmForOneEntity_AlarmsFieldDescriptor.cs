/*
 * Describes the Alarms list of AlarmForOneEntity to the framework, giving get and set access to it
 * and the list metadata.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    internal class AlarmForOneEntity_AlarmsFieldDescriptor : FieldDescriptor<BoundedList<AlarmInfoBase>, AlarmForOneEntity>
    {
        public AlarmForOneEntity_AlarmsFieldDescriptor()
            :base("Alarms", "Alarms", "Who the alarm was reported against")
        {}

        public override IListFieldInfo GetListInfo()
        {
            // Builds the list metadata from the value 256 and a separate Alarms count descriptor;
            // the other two arguments are null.
            return new ListFieldInfo<AlarmInfoBase>(null, 256, new AlarmForOneEntity_AlarmsCountFieldDescriptor(), null);
        }

        public override BoundedList<AlarmInfoBase> GetValue(AlarmForOneEntity parent)
        {
            return parent.Alarms;
        }

        public override void SetValue(AlarmForOneEntity parent, BoundedList<AlarmInfoBase> value)
        {
            parent.Alarms = value;
        }
    }
}
