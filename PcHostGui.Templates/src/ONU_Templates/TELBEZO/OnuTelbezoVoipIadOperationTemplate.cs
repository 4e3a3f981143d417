/*
 * Sends the chosen IAD operation to an ONU over a Telbezo request and reads the IAD operation
 * status back with a separate H.248 status request; neither call updates the other property.
 */
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.ONU_Templates.TELBEZO
{
    [OnuSettings("TELBEZO IAD Operation", OltProductIDs.All, OnuProductIDs.All, VendorOamTypes.Telbezo)]
    public class OnuTelbezoVoipIadOperationTemplate : OnuSettingsTemplate
    {
        public Telbezo21IadOperationStatus OperationStatus { get; set; }
        public Telbezo21IadOperation Operation { get; set; }

        public OnuTelbezoVoipIadOperationTemplate()
        {
            OperationStatus = (Telbezo21IadOperationStatus)2;
            Operation = (Telbezo21IadOperation)1;
        }

        public bool SendIadOperation()
        {
            // Only request success is reported; the response is not inspected, and OperationStatus
            // is not refreshed after sending.
            return new SetTelbezo21IadOperationRequest() { TargetOnu = Onu.Mac, IadOperation = Operation }.TrySend(Comm.Comm).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            var res = new GetTelbezo21H248IadOperationStatusRequest() { TargetOnu = Onu.Mac }.TrySend(Comm.Comm);
            // On failure OperationStatus keeps its previous value; Operation is never read back
            // here.
            if (!res.IsSuccess)
            {
                return false;
            }

            OperationStatus = res.Response.IadOperationStatus;
            return true;
        }
    }
}
