using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using PcHostGui.Templates.Common_Templates;

namespace PcHostGui.Templates.ONU_Templates.Velbenex
{
    /// <summary>
    /// A Velbenex user port's configuration on one page: enable, autonegotiation, speed, duplex,
    /// flow control (the port request) and the MAC learning limit (the bridging mode request),
    /// plus the link status read on revert.
    /// </summary>
    [OnuPortSettings("Velbenex Port Config", OltProductIDs.All, OnuProductIDs.All, DevicePortTypes.AllUser, VendorOamTypes.Velbenex)]
    public class OnuVelbenexPortConfigTemplate : PortSettingsTemplate
    {
        public enum LinkStatus
        {
            Unknown,
            Up,
            Down
        }

        public bool Enabled { get; set; }
        public bool AutoNegotiation { get; set; }
        /// <summary>
        /// 10, 100 or 1000.
        /// </summary>
        public ushort SpeedMbps { get; set; }
        public PortConfigTemplate.PortDuplex Duplex { get; set; }
        public bool FlowControl { get; set; }
        public ushort LearningLimit { get; set; }

        /// <summary>
        /// Unknown until a revert has read the port.
        /// </summary>
        public LinkStatus CurrentLinkStatus { get; private set; }

        public OnuVelbenexPortConfigTemplate()
        {
            Enabled = true;
            AutoNegotiation = true;
            SpeedMbps = 100;
            Duplex = PortConfigTemplate.PortDuplex.Full;
            FlowControl = false;
            LearningLimit = 0;
            CurrentLinkStatus = LinkStatus.Unknown;
        }

        private static PortSpeed ToPortSpeed(ushort mbps)
        {
            if (mbps >= 1000)
                return PortSpeed.OneGbps;
            if (mbps >= 100)
                return PortSpeed.OneHundredMbps;
            return PortSpeed.TenMbps;
        }

        private static ushort FromPortSpeed(PortSpeed speed)
        {
            switch (speed)
            {
                case PortSpeed.TenMbps:
                    return 10;
                case PortSpeed.OneHundredMbps:
                    return 100;
                default:
                    return 1000;
            }
        }

        protected override bool ApplySingleInner()
        {
            Utilities.PortLabel port = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context);
            bool enabledOk = Enabled
                ? new EnablePortRequest { PortToEnable = port }.TrySend(Comm.Comm).IsSuccess
                : new DisablePortRequest { PortToDisable = port }.TrySend(Comm.Comm).IsSuccess;
            if (!enabledOk)
                return false;

            SetPortRequest setPort = new SetPortRequest();
            setPort.Port = port;
            setPort.Speed = ToPortSpeed(SpeedMbps);
            setPort.Duplex = (Duplex == PortConfigTemplate.PortDuplex.Full);
            setPort.FlowControl = FlowControl;
            setPort.Autonegotiate = AutoNegotiation;
            if (!setPort.TrySend(Comm.Comm).IsSuccess)
                return false;

            // Only the learning limit belongs to this page; the other bridging values are sent
            // back as the ONU reports them.
            GetOnuBridgingModeRequest.SendResult bridging = new GetOnuBridgingModeRequest { Port = port }.TrySend(Comm.Comm);
            if (!bridging.IsSuccess)
                return false;
            SetOnuBridgingModeRequest setBridging = new SetOnuBridgingModeRequest();
            setBridging.Port = port;
            setBridging.LearnLimit = LearningLimit;
            setBridging.AgeLimit = bridging.Response.AgeLimit;
            setBridging.FwMode = bridging.Response.FwMode;
            if (bridging.Response.HasMinLearnLimit)
                setBridging.MinLearnLimit = bridging.Response.MinLearnLimit;
            return setBridging.TrySend(Comm.Comm).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            Utilities.PortLabel port = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context);
            GetPortRequest.SendResult portResult = new GetPortRequest { Port = port }.TrySend(Comm.Comm);
            if (!portResult.IsSuccess)
                return false;
            GetOnuBridgingModeRequest.SendResult bridging = new GetOnuBridgingModeRequest { Port = port }.TrySend(Comm.Comm);
            if (!bridging.IsSuccess)
                return false;

            Enabled = portResult.Response.Enabled;
            AutoNegotiation = portResult.Response.Autonegotiate;
            SpeedMbps = FromPortSpeed(portResult.Response.Speed);
            Duplex = portResult.Response.Duplex ? PortConfigTemplate.PortDuplex.Full : PortConfigTemplate.PortDuplex.Half;
            FlowControl = portResult.Response.FlowControl;
            CurrentLinkStatus = portResult.Response.Linked ? LinkStatus.Up : LinkStatus.Down;
            LearningLimit = bridging.Response.LearnLimit;
            return true;
        }
    }
}
