/*
 * Holds whether a device reports upstream and downstream FEC support, values that are only ever
 * read from the device and never written to it. RevertSingleInner sends a FEC-ability query
 * addressed by the parent device's tagged label and copies both flags from the reply. If the send
 * fails, it returns false and leaves the flags unchanged.
 */
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;


namespace PcHostGui.Templates.Common_Templates
{
    #region FEC Ability HAL Template

    [OltLinkSettings("FEC Ability", Ixnedex.Utils.Internal.OltProductIDs.All)]
    [OnuSettings("FEC Ability", Ixnedex.Utils.Internal.OltProductIDs.All, 
        Ixnedex.Utils.Internal.OnuProductIDs.All, VendorOamTypes.TekTelbezo)]
    public class FecAbilityTemplate : DeviceTemplate
    {
        #region Getters/Setters

        public bool UpstreamFecSupported { get; set; }
        public bool DownstreamFecSupported { get; set; }

        #endregion

        #region Constructors

        public FecAbilityTemplate()
        {
            UpstreamFecSupported = false;
            DownstreamFecSupported = false;
        }

        #endregion

        public override FirstClassDeviceTemplate FirstClassDevice
        {
            // The cast throws if Parent is not a FirstClassDeviceTemplate, so this template must
            // sit under one before Revert runs.
            get { return (FirstClassDeviceTemplate) Parent; }
        }

		protected override bool RevertSingleInner()
		{
			GetFecAbilityRequest m = new GetFecAbilityRequest();
			m.Target = FirstClassDevice.Label.ToTaggedLabel(FirstClassDevice.Olt.Context);
			GetFecAbilityRequest.SendResult res = m.TrySend(Comm.Comm);
			if (!res.IsSuccess)
            {
				return false;
			}

			UpstreamFecSupported = res.Response.UpstreamFecSupported;
			DownstreamFecSupported = res.Response.DownstreamFecSupported;
			return true;
		}
    }

    #endregion
}
