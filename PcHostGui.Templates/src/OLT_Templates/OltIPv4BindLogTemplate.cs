/*
 * Registers an OLT-wide settings template named IPv4 Bind Log for all OLT products, with no
 * members of its own.
 */
using PcHostGui.Templates;

namespace PcHostGui.Templates.OLT_Templates
{
    [OltSettings("IPv4 Bind Log", Ixnedex.Utils.Internal.OltProductIDs.All)]
    public class OltIPv4BindLogTemplate : OltSettingsTemplate
    {
        public OltIPv4BindLogTemplate()
        {
        }
    }
}
