/*
 * Holds the link information read for one ONU and derives EPON speed and port figures from it.
 * Revert asks the LinkInfoStructure to refresh itself over Comm using the ONU's MAC. ApplyInfo
 * replaces it with a structure obtained elsewhere and clears the dirty state.
 */
using System.Linq;
using PcHostGui.Templates.Dest_Templates;
using Ixnedex.Host.Messages.Tip.Structures;
using PcHostGui.Templates.Common_Templates;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.ONU_Templates {
    [OnuSettings("ONU Info", OltProductIDs.AnyOlt, OnuProductIDs.Any)]
    public class OnuInfoTemplate : OnuSettingsTemplate {
        public LinkInfoStructure Info { get; set; }

        /// <summary>
        /// Non-ten-gig links report OneG without asking the OLT. For a ten-gig link,
        /// UpstreamEponPort must hold a value, since .Value throws InvalidOperationException on an
        /// empty nullable.
        /// </summary>
        public EponSpeeds UpstreamEponSpeed {
            get {
                if (Info.IsTenGig) {
                    return FirstClassDevice.Olt.GetEponPortUpstreamSpeed(Info.UpstreamEponPort.Value);
                } else {
                    return EponSpeeds.OneG;
                }
            }
        }
        public EponSpeeds DownstreamEponSpeed {
            get {
                if (Info.IsTenGig) {
                    return FirstClassDevice.Olt.GetEponPortDownstreamSpeed(Info.DownstreamEponPort);
                } else {
                    return EponSpeeds.OneG;
                }
            }
        }

        public bool IsIntelligentPonNode { get { return ProductIDs.Is(Info.ProductCode, OnuProductIDs.All); } }

        public byte IpnUserEponPortCount { get { return 4; } }
        public byte IpnNetworkEponPortCount { get { return 4; } }

        public OnuInfoTemplate() {
            Info = new LinkInfoStructure();
        }
        
        public void ApplyInfo(LinkInfoStructure pInfo) {
            Info = pInfo;
            SetNotDirty();
        }
        
        protected override bool RevertSingleInner() {
            return Info.Revert(Comm,Onu.Mac);
        }
    }
}
