/*
 * Offers an action rather than a stored setting for ONUs with KT or Velbenex vendor OAM: switching
 * off the ONU's optical transmit power.
 */
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.ONU_Templates
{
    [OnuSettings("Optical Power", OltProductIDs.All, OnuProductIDs.All, VendorOamTypes.Kt | VendorOamTypes.Velbenex)]
    public class OnuOpticalPowerTemplate : OnuSettingsTemplate
    {
        public OnuOpticalPowerTemplate()
        {
        }

        /// <summary>
        /// Sends one request with PowerOff set and the given duration, addressed by the ONU's MAC,
        /// and returns whether the send succeeded.
        /// </summary>
        public bool Shutdown(byte duration)
        {
            OnuOpticalTxPowerRequest req = new OnuOpticalTxPowerRequest
                                               {
                                                   Onu = Onu.Mac,
                                                   PowerOff = true,
                                                   Duration = duration
                                               };
            return req.TrySend(Comm.Comm).IsSuccess;
        }
    }
}
