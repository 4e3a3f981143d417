/*
 * Formats each port VLAN entry for the multi-entry editor as its VLAN ID and tagging, so a tagged
 * entry with Vid 100 reads "VLAN ID: 100, Tagged".
 */
using PcHostGui.Templates.ONU_Templates.Velbenex;
using Utilities;

namespace PcHostGui.Panels.ONU_Panels.Velbenex
{
    public class OnuVelbenexPortVlanMultiEditor : MultiGenericEditor<OnuVelbenexPortVlanTemplate.Entry, OnuVelbenexPortVlanSingleEditor>
    {
        protected override string GetStringValue(OnuVelbenexPortVlanTemplate.Entry value)
        {
            if (value.Tagged)
            {
                return string.Format("VLAN ID: {0}, Tagged", value.Vid);
            }
            else
            {
                return string.Format("VLAN ID: {0}, Untagged", value.Vid);
            }
        }
    }
}
