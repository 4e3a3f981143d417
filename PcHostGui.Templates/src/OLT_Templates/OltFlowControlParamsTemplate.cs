/*
 * Keeps the flow-control settings of one OLT port (queue size plus high and low water marks) and
 * moves them between these properties and the device. ApplySingleInner builds a set request from
 * the three properties and returns only whether it was sent successfully. RevertSingleInner sends
 * a get request and copies the device's values back only when that succeeds. Both methods address
 * the port by converting its label with the context of the owning OLT.
 */
#region Auto-generated custom imports
using PcHostGui.Templates.Common_Templates;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using Utilities;
#endregion

namespace PcHostGui.Templates.OLT_Templates
{
    [OltPortSettings("Flow Control Params", OltProductIDs.All, DevicePortTypes.AllUser)]
    public class OltFlowControlParamsTemplate : PortSettingsTemplate
    {
        #region Properties

        public ushort QueueSize { get; set; }

        public ushort HighWaterMark { get; set; }

        public ushort LowWaterMark { get; set; }

        #endregion Properties

        #region Constructors

        public OltFlowControlParamsTemplate()
        {
            // The defaults keep HighWaterMark (75) above LowWaterMark (25), and both stay under
            // QueueSize (90); the plain setters do not enforce this order for values set later.
            QueueSize = 90;
            HighWaterMark = 75;
            LowWaterMark = 25;
        }

        #endregion Constructors

        #region General Methods

        public override BatchOptions GetBatchOptions()
        {
            return BatchOptions.Skip;
        }

        #endregion General Methods

        #region Private/Protected Methods

        protected override bool ApplySingleInner()
        {
            var req = new SetFlowControlParametersRequest
            {
                Port = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context),
                QueueSize = QueueSize,
                HighWm = HighWaterMark,
                LowLm = LowWaterMark
            };

            var res = req.TrySend(Comm.Comm);

            // The properties keep whatever the caller set, whether or not the device accepted
            // them.
            return res.IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            var req = new GetFlowControlParametersRequest
            {
                Port = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context)
            };

            var res = req.TrySend(Comm.Comm);

            if (!res.IsSuccess)
            {
                return false;
            }
            else
            {
                // The response's HighWm and LowLm fields feed HighWaterMark and LowWaterMark, the
                // reverse of the mapping used when applying.
                QueueSize = res.Response.QueueSize;
                HighWaterMark = res.Response.HighWm;
                LowWaterMark = res.Response.LowLm;
            }
            return true;
        }

        #endregion Private/Protected Methods
    }
}
