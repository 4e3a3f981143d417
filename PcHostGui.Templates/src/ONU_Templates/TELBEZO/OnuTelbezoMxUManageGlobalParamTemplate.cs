/*
 * Settings template for one ONU's Telbezo MxU global parameters: IP address, network mask and
 * gateway, plus data C-VLAN, S-VLAN and priority. ApplySingleInner copies all six properties into
 * a set request addressed by the ONU's MAC. RevertSingleInner refills them from the matching get
 * request.
 */
using PcHostGui.Templates;
using PcHostGui.Templates.Common_Templates;

using Utilities;

using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.ONU_Templates.TELBEZO
{
    [OnuSettings("MxU Manage Global Parameter", OltProductIDs.AllOLts, OnuProductIDs.AllOnus, VendorOamTypes.Telbezo)]
    public class OnuTelbezoMxUManageGlobalParamTemplate : OnuSettingsTemplate
    {
        public IpAddress OnuIPAddress { get; set; }

        public IpAddress OnuNetworkMask { get; set; }

        public IpAddress OnuDefaultGW { get; set; }

        public ushort DataCVlan { get; set; }

        public ushort DataSVlan { get; set; }

        public byte DataPriority { get; set; }

        /// <summary>
        /// Addresses start as IpAddress.Default, VLANs as 0 and priority as 5, and these are the
        /// values Apply sends if no revert has run first.
        /// </summary>
        public OnuTelbezoMxUManageGlobalParamTemplate()
        {
            OnuIPAddress = IpAddress.Default;
            OnuNetworkMask = IpAddress.Default;
            OnuDefaultGW = IpAddress.Default;
            DataCVlan = 0;
            DataSVlan = 0;
            DataPriority = 5;
        }

        protected override bool ApplySingleInner()
        {
            var request = new SetTelbezo21OnuMxuGlobalParametersRequest();
            // TargetOnu comes from this template's ONU, so the settings are addressed to the ONU
            // the template belongs to.
            request.TargetOnu = Onu.Mac;
            request.OnuIPAddress = OnuIPAddress;
            request.OnuNetworkMask = OnuNetworkMask;
            request.OnuDefaultGW = OnuDefaultGW;
            request.DataCVlan = DataCVlan;
            request.DataSVlan = DataSVlan;
            request.DataPriority = DataPriority;

            // Reports only send success; the properties are not refreshed from the device
            // afterwards.
            return request.TrySend(this.Comm.Comm).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            // Unlike the set request, which assigns TargetOnu, the get request takes the ONU MAC
            // through its constructor.
            var request = new GetTelbezo21OnuMxuGlobalParametersRequest(this.Onu.Mac);

            var result = request.TrySend(this.Comm.Comm);

            if (!result.IsSuccess)
                return false;

            // All six values are copied only after a successful reply, so a failure leaves the
            // template's previous values in place.
            OnuIPAddress = result.Response.OnuIPAddress;
            OnuNetworkMask = result.Response.OnuNetworkMask;
            OnuDefaultGW = result.Response.OnuDefaultGW;
            DataCVlan = result.Response.DataCVlan;
            DataSVlan = result.Response.DataSVlan;
            DataPriority = result.Response.DataPriority;
            
            return true;
        }
    }
}
