/*
 * Reads and writes an EPON port's SFEC and TFEC allowed bit-error thresholds. Both directions
 * address the port through a label built in the owning OLT's context. The write sends both byte
 * values in one request, and the read overwrites both from the reply.
 */
using Ixnedex.Host.Messages.Tip;
using Utilities.ExtensibleObject;
using Ixnedex.Utils.Internal;
using PcHostGui.Templates.Common_Templates;

namespace PcHostGui.Templates.OLT_Templates
{
    [OltPortSettings("FEC Configuration", OltProductIDs.All, DevicePortTypes.Epon)]
    public class OltFecConfigTemplate : PortSettingsTemplate
    {
        #region Properties

        public byte SfecAllowedBitErrors { get; set; }

        public byte TfecAllowedBitErrors { get; set; }

        #endregion

        #region Constructors

        public OltFecConfigTemplate()
        {
            SfecAllowedBitErrors = 0;

            TfecAllowedBitErrors = 0;
        }

        #endregion

        /// <summary>
        /// Returns only the send outcome; the properties are left as they are whatever the result.
        /// </summary>
        protected override bool ApplySingleInner()
        {
            SetFecConfigurationRequest raw = new SetFecConfigurationRequest(Port.Label.ToPortLabel(FirstClassDevice.Olt.Context), SfecAllowedBitErrors, TfecAllowedBitErrors);
            SetFecConfigurationRequest.SendResult result = raw.TrySend(Comm.Comm);

            return result.IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            GetFecConfigurationRequest raw = new GetFecConfigurationRequest(Port.Label.ToPortLabel(FirstClassDevice.Olt.Context));
            GetFecConfigurationRequest.SendResult result = raw.TrySend(Comm.Comm);
            
            // A failed read returns false before either property is touched, so the two values
            // never come from different replies.
            if (result.IsSuccess == false)
            {
                return false;
            }

            SfecAllowedBitErrors = result.Response.SfecAllowedBitErrors;

            TfecAllowedBitErrors = result.Response.TfecAllowedBitErrors;

            return true;
        }
    }
}
