/*
 * Holds an ONU's optical power-save (Green PON) state and keeps it in step with the device, with
 * the ONU chosen by MAC. IsProvisioned decides whether apply sets the flags and index or deletes
 * the setting. Revert sets IsProvisioned from the reply. The two Signal methods update
 * IsProvisioned when the setting was changed elsewhere.
 */
using System;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using Ixnedex.Host.Messages;

namespace PcHostGui.Templates.ONU_Templates
{
    [OnuSettings("Green PON", OltProductIDs.All,OnuProductIDs.All)]
    public class OnuGreenPonTemplate : OnuSettingsTemplate
    {
        #region Exposed Properties

        public bool IsProvisioned { get; set; }
        public OpticalSleepFlags Flags { get; set; }
        
        public UInt16 LueStatIndex { get; set; }

        #endregion

        public OnuGreenPonTemplate()
            : base()
        {
            IsProvisioned = false;
            Flags = OpticalSleepFlags.None;
            LueStatIndex = 0;
        }

        #region Private Methods

        protected override bool ApplySingleInner()
        {
            // When not provisioned, Flags and LueStatIndex are ignored and the setting is deleted
            // on the device.
            if(this.IsProvisioned)
            {
                var request = new SetOnuOpticalPowerSaveRequest(this.Onu.Mac, this.Flags, this.LueStatIndex);
                return request.TrySend(this.Comm.Comm).IsSuccess;
            }
            else
            {
                var request = new DeleteOnuOpticalPowerSaveRequest(this.Onu.Mac);
                return request.TrySend(this.Comm.Comm).IsSuccess;
            }            
        }

        protected override bool RevertSingleInner()
        {
            var request = new GetOnuOpticalPowerSaveRequest(this.Onu.Mac);
            var sendResult = request.TrySend(this.Comm.Comm);

            // This is checked before IsSuccess: a received NotApplicable reply means nothing is
            // provisioned, so the template records that and reports success whatever IsSuccess
            // says.
            if (sendResult.ReceivedHeader != null && sendResult.ReturnCode == ReturnCodes.NotApplicable)
            {
                this.IsProvisioned = false;
                return true;
            }
            
            if (sendResult.IsSuccess == false)
                return false;
            
            this.IsProvisioned = true;
            this.Flags = sendResult.Response.SleepFlags;
            this.LueStatIndex = sendResult.Response.LueStatIndex;

            return true;
        }


        public void SignalSetExternally()
        {
            this.IsProvisioned = true;
            SignalChange();
        }

        /// <summary>
        /// Unlike the set case, the deleted case calls SetNotDirty before signalling the change.
        /// </summary>
        public void SignalDeletedExternally()
        {
            this.IsProvisioned = false;
            this.SetNotDirty();
            SignalChange();
        }
        #endregion
    }
}
