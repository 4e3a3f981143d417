/*
 * Holds the upstream and downstream FEC switches for a device and moves them to or from the OLT.
 * Applying sends both flags in one set request aimed at the parent device. Reverting asks the OLT
 * for the current pair and stores it over the local values.
 */
using System;
using System.Linq;
using OltCommunicationLib;
using PcHostGui.Templates.OLT_Templates;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using Utilities.ExtensibleObject;

namespace PcHostGui.Templates.Common_Templates
{
    [OltLinkSettings("FEC Mode", OltProductIDs.All)]
    [OnuSettings("FEC Mode", OltProductIDs.All, OnuProductIDs.All, VendorOamTypes.TekTelbezo)]
    public class FecModeTemplate : DeviceTemplate
    {
        public Boolean UpstreamFecEnabled { get; set; }
        public Boolean DownstreamFecEnabled { get; set; }

        public FecModeTemplate()
        {
            UpstreamFecEnabled = false;
            DownstreamFecEnabled = false;
        }

        /// <summary>
        /// Parent must be a FirstClassDeviceTemplate, or the cast throws. Both requests take their
        /// target label from this device, converted through its OLT context.
        /// </summary>
        public override FirstClassDeviceTemplate FirstClassDevice { get { return (FirstClassDeviceTemplate)Parent; } }

        protected override bool ApplySingleInner()
        {
            SetFecModeRequest send = new SetFecModeRequest();
            send.Target = FirstClassDevice.Label.ToTaggedLabel(FirstClassDevice.Olt.Context);
            send.UpstreamFecEnabled = UpstreamFecEnabled;
            send.DownstreamFecEnabled = DownstreamFecEnabled;

            return send.TrySend(Comm.Comm).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            GetFecModeRequest send = new GetFecModeRequest();
            send.Target = FirstClassDevice.Label.ToTaggedLabel(FirstClassDevice.Olt.Context);
            GetFecModeRequest.SendResult resp = send.TrySend(Comm.Comm);
            // On a failed read, both flags keep their previous values.
            if (resp.IsSuccess == false) return false;

            UpstreamFecEnabled = resp.Response.UpstreamFecEnabled;
            DownstreamFecEnabled = resp.Response.DownstreamFecEnabled;
            return true;
        }
    }
}
