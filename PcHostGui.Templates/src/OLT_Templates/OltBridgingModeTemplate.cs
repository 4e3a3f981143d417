/*
 * Registers an OLT-wide settings template named Bridging Mode for all OLT products, with no
 * members of its own.
 */
using Ixnedex.Utils.Internal;
using PcHostGui.Templates;

namespace PcHostGui.Templates.OLT_Templates
{
    [OltSettings("Bridging Mode", OltProductIDs.All)]
    public class OltBridgingModeTemplate : OltSettingsTemplate
    {
        public OltBridgingModeTemplate()
        {
        }

    }
}
