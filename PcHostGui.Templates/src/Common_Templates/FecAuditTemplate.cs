/*
 * Holds a device's upstream and downstream FEC on/off state, which here is only ever filled by
 * reading it from the device. The read builds a tagged label for the parent device in its OLT's
 * context, sends a FEC audit request, and copies both flags from a successful reply.
 */
using Ixnedex.Host.Messages.Tip;
using Utilities.ExtensibleObject;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.Common_Templates
{
    [OnuSettings("FEC Audit", OltProductIDs.All, OnuProductIDs.All, VendorOamTypes.TekTelbezo)]
    [OltLinkSettings("FEC Audit", OltProductIDs.All)]
    public class FecAuditTemplate : DeviceTemplate
    {
        #region Properties

        public bool UpstreamFecOn { get; set; }

        public bool DownstreamFecOn { get; set; }

        /// <summary>
        /// Casts Parent, so this template has to sit under a FirstClassDeviceTemplate or the getter
        /// throws InvalidCastException.
        /// </summary>
        public override FirstClassDeviceTemplate FirstClassDevice
        {
            get
            {
                return (FirstClassDeviceTemplate)Parent;
            }
        }

        #endregion

        #region Constructors

        public FecAuditTemplate()
        {
            UpstreamFecOn = false;

            DownstreamFecOn = false;
        }

        #endregion

        protected override bool RevertSingleInner()
        {
            GetFecAuditRequest raw = new GetFecAuditRequest(FirstClassDevice.Label.ToTaggedLabel(FirstClassDevice.Olt.Context));
            GetFecAuditRequest.SendResult result = raw.TrySend(Comm.Comm);

            // On a failed send, both flags keep their previous values and false is returned.
            if (!result.IsSuccess)
            {
                return false;
            }

            UpstreamFecOn = result.Response.UpstreamFecEnabled;
            DownstreamFecOn = result.Response.DownstreamFecEnabled;

            return true;
        }
    }
}
