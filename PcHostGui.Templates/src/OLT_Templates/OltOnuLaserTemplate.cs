/*
 * Provides an OLT settings template that shuts down an ONU's laser for a given time by sending one
 * request addressed through the OLT's own MAC and the chosen EPON port.
 */
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils;
using Ixnedex.Utils.Internal;
using Utilities;

namespace PcHostGui.Templates.OLT_Templates
{
    [OltSettings("OLT ONU Laser Control", OltProductIDs.TK3723)]
    public class OltOnuLaserTemplate : OltSettingsTemplate
    {
        public OltOnuLaserTemplate() : base()
        {

        }
        
        public bool ShutdownOnuLaser(ushort eponPort, MacAddress onuMac, ushort time)
        {
            var req = new ShutdownOnuLaserRequest()
            {
                OltEponPort = new Utilities.PortLabel(Olt.Mac, eponPort),
                OnuMac = onuMac,
                ShutdownTime = time
            };

            // Reports only whether the send succeeded; no response data is read.
            return req.TrySend(Comm.Comm).IsSuccess;
        }
    }
}
