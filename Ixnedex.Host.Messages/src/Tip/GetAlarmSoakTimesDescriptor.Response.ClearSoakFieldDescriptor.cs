/*
 * Reads and writes the response-only ClearSoak value, a ushort counted in 100 ms steps per its
 * description. So 30 means 3 seconds, and the largest value, 65535, is about 6553.5 seconds.
 */
#pragma warning disable 1591

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    class GetAlarmSoakTimes_Response_ClearSoakFieldDescriptor :
        FieldDescriptor<ushort, GetAlarmSoakTimesResponseBase>
    {
        public GetAlarmSoakTimes_Response_ClearSoakFieldDescriptor()
            : base(
                "ClearSoak", "Clear Soak", "Soak time until clear (100 ms increments)"
            )
        {
        }

        public override ushort GetValue(GetAlarmSoakTimesResponseBase parent)
        {
            return parent.ClearSoak;
        }

        public override void SetValue(GetAlarmSoakTimesResponseBase parent, ushort value)
        {
            parent.ClearSoak = value;
        }
    }
}
