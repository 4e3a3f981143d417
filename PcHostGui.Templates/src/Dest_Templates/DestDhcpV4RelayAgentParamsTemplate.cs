/*
 * Holds the option 82 bytes for one destination's DHCPv4 relay agent and moves them between this
 * template and the OLT. Apply sends the whole list in one set request keyed by Dest.DestID. Revert
 * reads the device's current bytes back into the same list. Batch runs list Dest.Params as the
 * prerequisite template and ask for the DHCP snooping option.
 */
using System.Collections.Generic;
using Ixnedex.Utils.Internal;
using Ixnedex.Host.Messages.Tip;
using Utilities.ExtensibleObject;

namespace PcHostGui.Templates.Dest_Templates {
    [DestSettings("DHCPv4 Relay Agent Params", OltProductIDs.AnyOlt)]
    public class DestDhcpV4RelayAgentParamsTemplate : DestSettingsTemplate {
        public List<byte> Opt82Data { get; set; }

        public DestDhcpV4RelayAgentParamsTemplate() {
            Opt82Data = new List<byte>();
        }

        #region DeviceTemplate
        public override BatchOptions GetBatchOptions() {
            return BatchOptions.RequiresOltDhcpSnoopingEnabled;
        }
        public override System.Collections.Generic.IEnumerable<DeviceTemplate> GetBatchPrereqTemplates() {
            return new DeviceTemplate[] { Dest.Params };
        }
        #endregion //DeviceTemplate

        #region HardwareOperations
        protected override bool ApplySingleInner() {
            SetIpv4DhcpOption82DataForDestinationRequest request = new SetIpv4DhcpOption82DataForDestinationRequest(Dest.DestID, Opt82Data);
            return request.TrySend(Comm.Comm).IsSuccess;
        }
        protected override bool RevertSingleInner() {
            GetIpv4DhcpOption82DataForDestinationRequest request = new GetIpv4DhcpOption82DataForDestinationRequest(Dest.DestID);
            GetIpv4DhcpOption82DataForDestinationRequest.SendResult result = request.TrySend(Comm.Comm);
            if (!result.IsSuccess) {
                return false;
            }

            // The list is cleared and refilled rather than reassigned, so anyone holding the
            // Opt82Data reference sees the device values. A failed read returns before this point
            // and leaves the list untouched.
            Opt82Data.Clear();
            Opt82Data.AddRange(result.Response.Data);

            return true;
        }
        #endregion //HardwareOperations
    }
}
