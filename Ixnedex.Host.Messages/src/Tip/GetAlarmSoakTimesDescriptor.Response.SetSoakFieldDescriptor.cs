/*
 * Reads and writes the response's SetSoak time in 100 ms steps per its description, so 25 means
 * 2.5 seconds. Like ClearSoak, it is bound to the response only.
 */
#pragma warning disable 1591

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    class GetAlarmSoakTimes_Response_SetSoakFieldDescriptor :
        FieldDescriptor<ushort, GetAlarmSoakTimesResponseBase>
    {
        public GetAlarmSoakTimes_Response_SetSoakFieldDescriptor()
            : base(
                "SetSoak", "Set Soak", "Soak time until set (100 ms increments)"
            )
        {
        }

        public override ushort GetValue(GetAlarmSoakTimesResponseBase parent)
        {
            return parent.SetSoak;
        }

        public override void SetValue(GetAlarmSoakTimesResponseBase parent, ushort value)
        {
            parent.SetSoak = value;
        }
    }
}
