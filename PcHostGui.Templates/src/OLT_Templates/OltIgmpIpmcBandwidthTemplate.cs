/*
 * Exposes a settings template, registered for the TK3723 OLT product, whose one operation returns
 * the IPMC bandwidth in use on a given path by passing the path ID straight to the OLT's function
 * layer.
 */
using System.Collections.Generic;

using OltCommunicationLib;
using Ixnedex.Utils;
using Ixnedex.Utils.Internal;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;

using Utilities;

namespace PcHostGui.Templates.OLT_Templates
{
    [OltSettings("IGMP IPMC Bandwidth", OltProductIDs.TK3723)]
    public class OltIgmpIpmcBandwidthTemplate : OltSettingsTemplate
    {
        public OltIgmpIpmcBandwidthTemplate() : base()
        {
        }

        public List<uint> GetIpmcBandwidthInUse(ushort pathID)
        {
            return Olt.Functions.GetIpmcBandwidthInUse(pathID);
        }
    }
}
