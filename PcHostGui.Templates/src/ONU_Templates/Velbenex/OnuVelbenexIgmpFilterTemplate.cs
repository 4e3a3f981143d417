using PcHostGui.Templates.Common_Templates;

namespace PcHostGui.Templates.ONU_Templates.Velbenex
{
    /// <summary>
    /// Placeholder for a Velbenex port's IGMP filter settings: nothing reads or edits them, and
    /// without a settings attribute the port creates no instance of it.
    /// </summary>
    public class OnuVelbenexIgmpFilterTemplate : PortSettingsTemplate
    {
    }
}
