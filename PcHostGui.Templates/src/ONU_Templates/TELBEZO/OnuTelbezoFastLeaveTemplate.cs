/*
 * Shows an ONU's TELBEZO fast-leave capabilities and current state, addressing the ONU by its MAC.
 * The read makes two requests, ability first and then state, and sets properties only after both
 * succeed. Changing the state is done through two separate send methods.
 */
using Ixnedex.Host.Messages.Tip;
using Utilities.ExtensibleObject;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.ONU_Templates.TELBEZO
{
    [OnuSettings("TELBEZO Fast Leave", OltProductIDs.All, OnuProductIDs.All, VendorOamTypes.Telbezo)]
    public class OnuTelbezoFastLeaveTemplate : OnuSettingsTemplate
    {
        #region Properties

        public bool SupportNonFastLeaveInIgmp { get; set; }

        public bool SupportFastLeaveInIgmp { get; set; }

        public bool SupportNonFastLeaveInTelbezoControlled { get; set; }

        public bool SupportFastLeaveInTelbezoControlled { get; set; }

        public bool Enabled { get; set; }

        #endregion

        #region Constructors

        public OnuTelbezoFastLeaveTemplate()
        {
            SupportNonFastLeaveInIgmp = false;

            SupportFastLeaveInIgmp = false;

            SupportNonFastLeaveInTelbezoControlled = false;

            SupportFastLeaveInTelbezoControlled = false;

            Enabled = false;
        }

        #endregion

        /// <summary>
        /// Sends the enabled state straight to the ONU and returns the send outcome. Enabled is not
        /// updated, so it reflects the device only after the next read.
        /// </summary>
        public bool SendActivate()
        {
            SetTelbezoOnuFastLeaveControlRequest raw = new SetTelbezoOnuFastLeaveControlRequest(Onu.Mac, TelbezoOnuFastLeaveState.Enabled);
            
            SetTelbezoOnuFastLeaveControlRequest.SendResult result = raw.TrySend(Comm.Comm);

            return result.IsSuccess;
        }

        /// <summary>
        /// Counterpart of SendActivate using the disabled state; Enabled likewise stays as it was.
        /// </summary>
        public bool SendDeactivate()
        {
            SetTelbezoOnuFastLeaveControlRequest raw = new SetTelbezoOnuFastLeaveControlRequest(Onu.Mac, TelbezoOnuFastLeaveState.Disabled);
            
            SetTelbezoOnuFastLeaveControlRequest.SendResult result = raw.TrySend(Comm.Comm);

            return result.IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            GetTelbezoOnuFastLeaveAbilityRequest raw = new GetTelbezoOnuFastLeaveAbilityRequest(Onu.Mac);
            GetTelbezoOnuFastLeaveAbilityRequest.SendResult result = raw.TrySend(Comm.Comm);

            // If either request fails, false is returned before any property is assigned, so a
            // failed state query also keeps the old ability flags.
            if (result.IsSuccess == false)
            {
                return false;
            }

            GetTelbezoOnuFastLeaveStateRequest raw1 = new GetTelbezoOnuFastLeaveStateRequest(Onu.Mac);
            GetTelbezoOnuFastLeaveStateRequest.SendResult result1 = raw1.TrySend(Comm.Comm);

            if (result1.IsSuccess == false)
            {
                return false;
            }

            // Each ability flag is one bit of the bitmap: 1 non-fast-leave IGMP, 2 fast-leave
            // IGMP, 4 non-fast-leave TELBEZO, 8 fast-leave TELBEZO. A bitmap of 6 sets only the two middle
            // flags.
            SupportNonFastLeaveInIgmp = (((uint)result.Response.AbilityBitmap & 1) == 0) ? false : true;

            SupportFastLeaveInIgmp = (((uint)result.Response.AbilityBitmap & 2) == 0) ? false : true;

            SupportNonFastLeaveInTelbezoControlled = (((uint)result.Response.AbilityBitmap & 4) == 0) ? false : true;

            SupportFastLeaveInTelbezoControlled = (((uint)result.Response.AbilityBitmap & 8) == 0) ? false : true;

            // Enabled comes from the second reply alone and does not depend on the ability bits.
            Enabled = (result1.Response.FastLeaveEnabled == TelbezoOnuFastLeaveState.Enabled);

            return true;
        }
    }
}
