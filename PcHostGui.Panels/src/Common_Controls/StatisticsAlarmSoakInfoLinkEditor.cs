/*
 * Overrides the generic link editor's three text hooks for a soak setting: a summary of soak and
 * clear times, or a disabled label when null, plus two menu captions.
 */
using System.Windows.Forms;


using PcHostGui.Templates.Common_Templates;
using PcHostGui.Templates;

using PcHostGui.Panels.Common_Controls;

using Utilities;

namespace PcHostGui.Panels.Common_Controls
{
    public class StatisticsAlarmSoakInfoLinkEditor : LinkGenericEditor<StatisticsAlarmThresholdsTemplate.SoakInfo, StatisticsAlarmSoakInfoControl>
    {
        protected override string GetStringValue(StatisticsAlarmThresholdsTemplate.SoakInfo value)
        {
            // Null stands for soaking turned off, so the times are never read on this path.
            if (value == null)
            {
                return "Soaking Disabled";
            }

            // Both times are labelled in seconds; soak 10 and clear 5 give "Soak Time: 10sec,
            // Clear Time: 5sec".
            return "Soak Time: " + value.SoakTime.ToString() + "sec, Clear Time: " + value.ClearTime.ToString() + "sec";
        }

        protected override string GetSetNullMenuString()
        {
            return "Disable Soaking";
        }

        protected override string GetEditMenuString()
        {
            return "Configure Soaking...";
        }
    }
}
