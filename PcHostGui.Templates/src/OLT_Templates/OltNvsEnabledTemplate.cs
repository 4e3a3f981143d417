/*
 * Keeps an OLT's NVS enabled setting: a set request sends the next-boot value to the device, and a
 * get request reads back both the next-boot and the current values.
 */
using Ixnedex.Host.Messages.Tip;

namespace PcHostGui.Templates.OLT_Templates {
    [OltSettings("NVS Enabled", Ixnedex.Utils.Internal.OltProductIDs.Olt)]
    public class OltNvsEnabledTemplate : OltSettingsTemplate {

        #region Properties
        public bool EnabledOnNextBoot { get; set; }
        public bool EnabledCurrent { get; private set; }
        #endregion

        public OltNvsEnabledTemplate() {
            // Both values start as true until a successful revert replaces them with the device's
            // values.
            this.EnabledOnNextBoot = this.EnabledCurrent = true;
        }

        protected override bool ApplySingleInner() {
            // Only the next-boot value is sent; the current value can change only through a
            // revert.
            SetOltNvsEnabledRequest request = new SetOltNvsEnabledRequest(this.EnabledOnNextBoot);
            return request.TrySend(this.Comm.Comm).IsSuccess;
        }

        protected override bool RevertSingleInner() {
            GetOltNvsEnabledRequest request = new GetOltNvsEnabledRequest();
            GetOltNvsEnabledRequest.SendResult result = request.TrySend(this.Comm.Comm);
            // If the read fails, both properties keep their previous values.
            if (!result.IsSuccess) return false;
            this.EnabledOnNextBoot = result.Response.AfterNextBoot;
            this.EnabledCurrent = result.Response.Current;
            return true;
        }
    }
}
