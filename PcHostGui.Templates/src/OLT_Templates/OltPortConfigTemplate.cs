/*
 * Offers the shared port configuration template for OLT ports of all device port types, adding no
 * members of its own.
 */
using System.Linq;
using Ixnedex.Utils.Internal;
using PcHostGui.Templates.Common_Templates;
using Ixnedex.Host.Messages.Tip.Structures;

namespace PcHostGui.Templates.OLT_Templates
{
    [OltPortSettings("Port Config", (OltProductIDs)(0x01 | 0x02 | 0x04 | 0x08 | 0x10 | 0x20), DevicePortTypes.All)]
    public class OltPortConfigTemplate : PortConfigTemplate
    {
    }
}
