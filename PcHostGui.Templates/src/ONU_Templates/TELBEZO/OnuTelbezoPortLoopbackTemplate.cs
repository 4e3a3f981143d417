/*
 * Sets the TELBEZO loopback detection mode of one ONU user port. Apply builds one set request that
 * targets the port label, encoded for the ONU's TELBEZO version, and sends Mode, which starts as
 * Deactivated.
 */
using PcHostGui.Templates.Common_Templates;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils.Internal;
using Ixnedex.Host.Messages.Tip.Structures;
using PcHostGui.Templates.ONU_Templates;

namespace PcHostGui.Templates.ONU_Templates.TELBEZO {
    [OnuPortSettings("TELBEZO Loopback function",OltProductIDs.AnyOlt,OnuProductIDs.All,DevicePortTypes.AllUser,VendorOamTypes.Telbezo)]
    public class OnuTelbezoPortLoopbackTemplate : PortSettingsTemplate {
        public Telbezo21UniPortLoopbackDetectionMode Mode { get; set; }

        /// <summary>
        /// When the unit reports no TELBEZO version, 2.1 is assumed. The version controls how the port
        /// label is encoded.
        /// </summary>
        public TelbezoVersion TelbezoVersion { get { return ((OnuPortTemplate)Port).Onu.Info.Info.TelbezoVersion ?? TelbezoVersion.Telbezo21; } }

        public OnuTelbezoPortLoopbackTemplate() {
            Mode = Telbezo21UniPortLoopbackDetectionMode.Deactivated;
        }

        /// <summary>
        /// Reading TelbezoVersion casts Port to OnuPortTemplate, so applying on any other port
        /// template throws InvalidCastException before anything is sent.
        /// </summary>
        protected override bool ApplySingleInner() {
            SetTelbezo21UniPortLoopbackDetectionRequest request = new SetTelbezo21UniPortLoopbackDetectionRequest();
            request.TargetPort = Port.Label.ToTelbezoOnuPortLabel(TelbezoVersion);
            request.Value = Mode;

            OltCommunicationLib.SendRawMessageResponse response = request.TrySend(this.Comm.Comm);
            return response.IsSuccess;
        }
    }
}
