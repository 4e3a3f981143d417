/*
 * Text crosses the link as bytes in Encoding.Default. That encoding turns the prefix into bytes on
 * apply and decodes the first TID name on revert. Properties absent from the get response keep
 * whatever they held, so reading a freshly constructed template leaves the prefix, digit begin,
 * mode and digit length at their constructor defaults. FirstRtpTidName flows only from the unit
 * into the template.
 */
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using OltCommunicationLib;
using PcHostGui.Templates;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.ONU_Templates.TELBEZO
{
    /// <summary>
    /// Template for the H.248 RTP termination ID settings of a TELBEZO subscriber unit; apply writes
    /// the numbering parameters, revert reads back only the count and the first name.
    /// </summary>
    [OnuSettings("TELBEZO H248 RTP TID Info", OltProductIDs.All, OnuProductIDs.All, VendorOamTypes.Telbezo)]
    public class OnuTelbezoVoipH248RtpTidConfigTemplate : OnuSettingsTemplate
    {
        public byte NumRtpTids { get; set; }
        public string RtpTidPrefix { get; set; }
        public ulong RtpTidDigitBegin { get; set; }
        public Telbezo21RtpTidMode RtpTidMode { get; set; }
        public byte RtpTidDigitLen { get; set; }
        /// <summary>
        /// Set only by revert; apply does not send it.
        /// </summary>
        public string FirstRtpTidName { get; set; }

        public OnuTelbezoVoipH248RtpTidConfigTemplate()
            : base()
        {
            NumRtpTids = 0;
            RtpTidPrefix = "";
            RtpTidDigitBegin = 0;
            RtpTidMode = Telbezo21RtpTidMode.Alignment;
            RtpTidDigitLen = 0;
            FirstRtpTidName = "";
        }

        protected override bool ApplySingleInner()
        {
            SetTelbezo21H248RtpTidConfigurationRequest request =
                new SetTelbezo21H248RtpTidConfigurationRequest();
            request.TargetOnu = Onu.Mac;
            request.NumRtpTids = NumRtpTids;
            // The prefix is converted with the process's default encoding and appended to the
            // request's byte list. The same encoding decodes FirstRtpTidName on revert.
            request.Prefix.AddRange(Encoding.Default.GetBytes(RtpTidPrefix));
            request.DigitBegin = RtpTidDigitBegin;
            request.RtpTidMode = RtpTidMode;
            // RtpTidDigitLen goes out as RtpTidLength; there is no matching field read back on
            // revert.
            request.RtpTidLength = RtpTidDigitLen;
            SendRawMessageResponse sr = request.TrySend(Comm.Comm);

            return sr.IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            GetTelbezo21H248RtpTidInformationRequest request =
                new GetTelbezo21H248RtpTidInformationRequest();
            request.TargetOnu = Onu.Mac;
            GetTelbezo21H248RtpTidInformationRequest.SendResult result = request.TrySend(Comm.Comm);
            if (!result.IsSuccess)
                return false;

            // The prefix, digit begin, mode and digit length are not taken from the response, so
            // they keep their current values after a successful read.
            NumRtpTids = result.Response.NumRtpTids;
            FirstRtpTidName = Encoding.Default.GetString(result.Response.FirstRtpTidName.ToArray());
            return true;
        }
    }
}
