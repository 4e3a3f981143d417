/*
 * Overrides three text hooks of the generic link editor for an optional 16-bit sample interval: a
 * value label plus two menu captions.
 */
using System;
using System.Windows.Forms;


using PcHostGui.Templates.Common_Templates;

using Utilities;

namespace PcHostGui.Panels.Common_Controls
{
    public class StatisticsAlarmSampleIntervalLinkEditor : LinkGenericEditor<Nullable<UInt16>, StatisticsAlarmSampleIntervalControl>
    {
        protected override string GetStringValue(Nullable<UInt16> value)
        {
            // A null value means no interval is set, so a fixed label is returned in place of a
            // number.
            if (((int?)value) == null)
            {
                return "No Sample Interval Provisioned";
            }

            // For example, a value of 250 gives "Sample Interval: 250ms".
            return "Sample Interval: " + value.ToString() + "ms";
        }

        protected override string GetSetNullMenuString()
        {
            return "Un-provision Sample Interval";
        }

        protected override string GetEditMenuString()
        {
            return "Configure Sample Interval...";
        }
    }
}
