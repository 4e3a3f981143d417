/*
 * Reads the VoIP IAD information of a TELBEZO ONU; only the read path is overridden here.
 * RevertSingleInner sends one get request addressed by the ONU's MAC and, on success, copies the
 * response into the five properties, converting the two text fields from bytes.
 */
#region Auto-generated custom imports
using PcHostGui.Templates.Common_Templates;
using PcHostGui.Templates.OLT_Templates;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using Utilities;
#endregion

namespace PcHostGui.Templates.ONU_Templates.TELBEZO
{
    [OnuSettings("TELBEZO VoIP/IAD Info", OltProductIDs.All, OnuProductIDs.All, VendorOamTypes.Telbezo)]
    public class OnuTelbezoVoipIadInfoTemplate : OnuSettingsTemplate
    {
        #region Properties

        public MacAddress IadMac { get; set; }

        public Telbezo21VoipProtocol ProtocolSupport { get; set; }

        public string IadSoftwareVersion { get; set; }

        public string IadSoftwareTime { get; set; }

        public byte VoipUserCount { get; set; }

        #endregion Properties

        #region Constructors

        public OnuTelbezoVoipIadInfoTemplate()
        {
            IadMac = MacAddress.Default;
            ProtocolSupport = 0;
            IadSoftwareVersion = "";
            IadSoftwareTime = "";
            VoipUserCount = 0;
        }

        #endregion Constructors

        #region Private/Protected Methods

        protected override bool RevertSingleInner()
        {
            var req = new GetTelbezo21IadInformationRequest { TargetOnu = Onu.Mac };

            var res = req.TrySend(Comm.Comm);

            // On a failed read every property keeps its earlier value.
            if (!res.IsSuccess)
            {
                return false;
            }
            else
            {
                IadMac = res.Response.IadMac;
                ProtocolSupport = res.Response.ProtocolSupport;
                // Encoding.Default depends on the runtime and system, and nothing trims the
                // buffer, so any zero bytes become '\0' characters in these strings.
                IadSoftwareVersion = System.Text.Encoding.Default.GetString(res.Response.IadSoftwareVer.ToArray());
                IadSoftwareTime = System.Text.Encoding.Default.GetString(res.Response.IadSoftwareTime.ToArray());
                VoipUserCount = res.Response.VoipUserCount;
            }
            return true;
        }

        #endregion Private/Protected Methods
    }
}
