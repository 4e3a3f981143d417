using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils;
using Ixnedex.Utils.Internal;
using Utilities;
using Ixnedex.Host.HostLibs;
using PcHostGui.Templates.Common_Templates;

namespace PcHostGui.Templates.ONU_Templates.TELBEZO
{
	/// <summary>
	/// Template for per-port TELBEZO traffic policing on an ONU user port; applying writes the four
	/// values to the device, reverting reads them back into the properties.
	/// </summary>
	[OnuPortSettings("TELBEZO Ethernet Port Policing", OltProductIDs.TK3723, OnuProductIDs.All, DevicePortTypes.AllUser, VendorOamTypes.Telbezo)]
	public class OnuTelbezoEthernetPortPolicingTemplate : PortSettingsTemplate
    {
		public bool Enabled {get; set; }
		public uint CommittedInformationRate {get; set; }
		public uint TokenBucket {get; set; }
		public uint ExtraBurstSize {get; set; }

        public TelbezoVersion TelbezoVersion
        {
            get
            {
                // The port is cast to OnuPortTemplate, so this template only works when attached
                // to an ONU port.
                TelbezoVersion? telbezoVer = ((OnuPortTemplate)Port).Onu.Info.Info.TelbezoVersion;
                // When the ONU reports no TELBEZO version, port labels are built as for TELBEZO 2.1.
                return telbezoVer != null ? telbezoVer.Value : TelbezoVersion.Telbezo21;
            }
        }

        public OnuTelbezoEthernetPortPolicingTemplate()
        {
            Enabled = false;
            CommittedInformationRate = 0;
            TokenBucket = 0;
            ExtraBurstSize = 0;
        }

        protected override bool ApplySingleInner()
        {
            // Each value is wrapped in a UInt24, so values meant for the device should fit in 24
            // bits.
            var req = new SetTelbezoPolicingRequest
            {
                TargetPort = Port.Label.ToTelbezoOnuPortLabel(TelbezoVersion),
                PolicingEnabled = Enabled,
                Cir = new UInt24(CommittedInformationRate),
                PoliceBucket = new UInt24(TokenBucket),
                ExtraBucket = new UInt24(ExtraBurstSize)
            };
            return req.TrySend(Comm.Comm).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            var req = new GetTelbezoPolicingRequest
            {
                TargetPort = Port.Label.ToTelbezoOnuPortLabel(TelbezoVersion)
            };
            
            GetTelbezoPolicingRequest.SendResult result = req.TrySend(Comm.Comm);
            if (!result.IsSuccess)
            {
                return false;
            }

            Enabled = result.Response.PolicingEnabled;
            // The 24-bit fields are turned into uint by formatting them as text and parsing that
            // text back.
            CommittedInformationRate = uint.Parse(result.Response.Cir.ToString()); //dirty, UInt24 object should be converted into uint seemlessly
            TokenBucket = uint.Parse(result.Response.PoliceBucket.ToString());
            ExtraBurstSize = uint.Parse(result.Response.ExtraBucket.ToString());
            // Properties are only overwritten after a successful read; on failure the earlier
            // values stay.
            return true;
        }
    }
}
