/*
 * Maps the AlarmId field onto the get-alarm-soak-times request and response. It is typed against
 * their Base classes rather than the concrete classes named in the descriptor. It is the only ID
 * field and the only request field, so it is the one value a request carries.
 */
#pragma warning disable 1591

using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    class GetAlarmSoakTimes_IDField_AlarmIdFieldDescriptor :
        FieldDescriptor<Alarm, GetAlarmSoakTimesRequestBase, GetAlarmSoakTimesResponseBase>
    {
        public GetAlarmSoakTimes_IDField_AlarmIdFieldDescriptor()
            : base(
                "AlarmId", "Alarm ID", "Alarm ID"
            )
        {
        }

        public override Alarm GetValue(GetAlarmSoakTimesRequestBase parent)
        {
            return parent.AlarmId;
        }

        public override void SetValue(GetAlarmSoakTimesRequestBase parent, Alarm value)
        {
            parent.AlarmId = value;
        }

        public override Alarm GetValue(GetAlarmSoakTimesResponseBase parent)
        {
            return parent.AlarmId;
        }

        public override void SetValue(GetAlarmSoakTimesResponseBase parent, Alarm value)
        {
            parent.AlarmId = value;
        }
    }
}
