/*
 * Reads and writes two fax/modem settings of a unit, the T.38 mode and the fax/modem control mode.
 * Each direction uses a single request addressed by the unit's MAC. Apply sends the current
 * property values, and Revert replaces them with the unit's reply.
 */
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.ONU_Templates.TELBEZO
{
    /// <summary>
    /// Fax/modem mode for voice ports on units speaking the TELBEZO vendor OAM.
    /// </summary>
    [OnuSettings("TELBEZO Fax/Modem Configuration",
        OltProductIDs.All,
        OnuProductIDs.All,
        VendorOamTypes.Telbezo
    )]
    public class OnuTelbezoVoipFaxModemConfigTemplate : OnuSettingsTemplate
    {
        public Telbezo21VoiceT38Mode Mode { get; set; }
        public Telbezo21VoiceFaxModemControlMode VoiceFaxModemCtr { get; set; }


        /// <summary>
        /// Both settings start at the zero value of their enum type until a revert loads the
        /// device's values.
        /// </summary>
        public OnuTelbezoVoipFaxModemConfigTemplate()
        {
            Mode = default(Telbezo21VoiceT38Mode);
            VoiceFaxModemCtr = default(Telbezo21VoiceFaxModemControlMode);
        }

        protected override bool ApplySingleInner()
        {
            var request = new SetTelbezo21FaxModemConfigurationRequest
            {
                TargetOnu = Onu.Mac,
                VoiceT38Enable = Mode,
                VoiceFaxModemControl = VoiceFaxModemCtr,
            };
            // Returns only whether the send succeeded, and the properties stay as they were either
            // way.
            return request.TrySend(Comm.Comm).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            var result = new GetTelbezo21FaxModemConfigurationRequest
            {
                TargetOnu = Onu.Mac,

            }.TrySend(Comm.Comm);
            // A failed read returns false before either property is assigned, so both keep their
            // earlier values.
            if (!result.IsSuccess)
            {
                return false;
            }
            Mode = result.Response.VoiceT38Enable;
            VoiceFaxModemCtr = result.Response.VoiceFaxModemControl;
            return true;
        }
    }
}
