using Utilities.ExtensibleObject;
using OltCommunicationLib;

using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using PcHostGui.Templates.Common_Templates;

namespace PcHostGui.Templates.ONU_Templates.TELBEZO
{
    [OnuPortSettings("TELBEZO Group Max", OltProductIDs.All, OnuProductIDs.All, DevicePortTypes.AllUser, VendorOamTypes.Telbezo)]
    public class OnuTelbezoPortGroupMaxTemplate : PortSettingsTemplate
    {
        public byte MaxGroups { get; set; }
        /// <summary>
        /// Falls back to TELBEZO 2.1 when the ONU has not reported a version, so a port label can still
        /// be built. Port.Onu.Info.Info must be set to read this.
        /// </summary>
        public TelbezoVersion TelbezoVersion
        {
            get
            {
                TelbezoVersion? telbezoVersion = ((OnuPortTemplate)Port).Onu.Info.Info.TelbezoVersion;

                return telbezoVersion == null ? TelbezoVersion.Telbezo21 : telbezoVersion.Value;
            }
        }

        public OnuTelbezoPortGroupMaxTemplate()
        {
            // Zero until RevertSingleInner reads the device.
            MaxGroups = 0;
        }

        protected override bool ApplySingleInner()
        {
            SetTelbezoGroupNumberMaxRequest request = new SetTelbezoGroupNumberMaxRequest();
            // The label encoding depends on TelbezoVersion, and the read builds it the same way.
            request.TargetPort = Port.Label.ToTelbezoOnuPortLabel(TelbezoVersion);
            request.MaxGroups = MaxGroups;

            return request.TrySend(Comm.Comm).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            GetTelbezoGroupNumberMaxRequest request = new GetTelbezoGroupNumberMaxRequest();
            request.TargetPort = Port.Label.ToTelbezoOnuPortLabel(TelbezoVersion);
            GetTelbezoGroupNumberMaxRequest.SendResult result = request.TrySend(Comm.Comm);

            if (!result.IsSuccess)
                return false;

            MaxGroups = result.Response.MaxGroups;
            return true;
        }
    }
}
