/*
 * Reads and writes the Report flag. With two type arguments instead of three, this descriptor
 * binds only to GetAlarmSoakTimesResponseBase, so the request side has no such field.
 */
#pragma warning disable 1591

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    class GetAlarmSoakTimes_Response_ReportFieldDescriptor :
        FieldDescriptor<bool, GetAlarmSoakTimesResponseBase>
    {
        public GetAlarmSoakTimes_Response_ReportFieldDescriptor()
            : base(
                "Report", "Report", "Report alarm"
            )
        {
        }

        public override bool GetValue(GetAlarmSoakTimesResponseBase parent)
        {
            return parent.Report;
        }

        public override void SetValue(GetAlarmSoakTimesResponseBase parent, bool value)
        {
            parent.Report = value;
        }
    }
}
