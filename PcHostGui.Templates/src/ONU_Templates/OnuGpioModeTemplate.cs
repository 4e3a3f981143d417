/*
 * Holds one BitMask per ONU and syncs it with the device by MAC address. Applying sends it as the
 * Alerts field of a GPIO mode set request, and reverting replaces it with the Alerts value the
 * device reports.
 */
using Ixnedex.Host.Messages.Tip;
using Utilities.ExtensibleObject;

namespace PcHostGui.Templates.ONU_Templates
{
    [OnuSettings("GPIO Mode", Ixnedex.Utils.Internal.OltProductIDs.All, Ixnedex.Utils.Internal.OnuProductIDs.All)]
    public class OnuGpioModeTemplate : OnuSettingsTemplate
    {
        public uint BitMask { get; set; }

        public OnuGpioModeTemplate()
        {
            BitMask = 0;
        }

        protected override bool ApplySingleInner()
        {
            var msg = new SetOnuGpioModeRequest();

            msg.Onu = Onu.Mac;
            msg.Alerts = BitMask;

            return msg.TrySend(Comm.Comm).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            var msg = new GetOnuGpioModeRequest(Onu.Mac);

            var result = msg.TrySend(Comm.Comm);
            // When the read fails the method returns false and BitMask keeps its previous value.
            if (!result.IsSuccess)
                return false;

            BitMask = result.Response.Alerts;
                
            return true;
        }
    }
}
