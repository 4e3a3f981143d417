using PcHostGui.Templates.Domain_Templates;
using PcHostGui.Templates.Link_Templates;
using PcHostGui.Templates.OLT_Templates;

namespace PcHostGui.Templates.Common_Templates
{
    /// <summary>
    /// The statistics slots of the devices (OLT and domain IGMP, OLT and ONU side of a link, OLT
    /// and ONU ports). Statistics are read through the functions templates and Statistics; these
    /// types carry no settings and, having no settings attribute, are not created as children.
    /// </summary>
    public static class StatsTemplate
    {
        public class OltIgmp : OltSettingsTemplate
        {
        }

        public class DomainIgmp : DomainSettingsTemplate
        {
        }

        public class OltLink : LinkSettingsTemplate
        {
        }

        public class OnuLink : LinkSettingsTemplate
        {
        }

        public class OltPort : PortSettingsTemplate
        {
        }

        public class OnuPort : PortSettingsTemplate
        {
        }
    }
}
