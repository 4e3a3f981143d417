/*
 * Reads and writes a TELBEZO downstream rate limit for an ONU user port: an enable flag plus
 * committed and peak rates. Both directions address the port with a label whose format depends on
 * the ONU's reported TELBEZO version. Rates travel as 24-bit values and are held at zero whenever
 * limiting is off.
 */
using Ixnedex.Host.Messages.Tip;
using Utilities;
using Utilities.ExtensibleObject;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using PcHostGui.Templates.Common_Templates;

namespace PcHostGui.Templates.ONU_Templates.TELBEZO
{
    [OnuPortSettings("TELBEZO Downstream Rate Limiting", OltProductIDs.All, OnuProductIDs.All, DevicePortTypes.AllUser, VendorOamTypes.Telbezo)]
    public class OnuTelbezoDownstreamRateLimitingTemplate : PortSettingsTemplate
    {
        #region Properties

        public bool Enabled { get; set; }

        public uint CommittedInformationRate { get; set; }

        public uint PeakInformationRate { get; set; }

        /// <summary>
        /// Falls back to Telbezo21 when the ONU reports no TELBEZO version; the port label format depends
        /// on it.
        /// </summary>
        public Ixnedex.Host.Messages.Tip.Structures.TelbezoVersion TelbezoVersion
        {
            get
            {
                // Requires Port to be an OnuPortTemplate; any other port type makes this cast
                // throw.
                TelbezoVersion? version = ((OnuPortTemplate)Port).Onu.Info.Info.TelbezoVersion;

                return version.HasValue ? version.GetValueOrDefault() : Ixnedex.Host.Messages.Tip.Structures.TelbezoVersion.Telbezo21;
            }
        }

        #endregion

        #region Constructors

        public OnuTelbezoDownstreamRateLimitingTemplate()
        {
            Enabled = false;

            CommittedInformationRate = 0;

            PeakInformationRate = 0;
        }

        #endregion

        protected override bool ApplySingleInner()
        {
            SetTelbezoDownstreamRateLimitingRequest raw = new SetTelbezoDownstreamRateLimitingRequest();
            raw.TargetPort = Port.Label.ToTelbezoOnuPortLabel(TelbezoVersion);
            raw.Enabled = Enabled;

            // When limiting is disabled, zero rates are sent whatever the properties hold. For
            // example, Enabled false with CommittedInformationRate 1000 still sends CIR 0 and PIR
            // 0.
            if (Enabled == true)
            {
                raw.Cir = new UInt24(CommittedInformationRate);
                raw.Pir = new UInt24(PeakInformationRate);
            }
            else
            {
                raw.Cir = new UInt24(0);
                raw.Pir = new UInt24(0);
            }

            return raw.TrySend(Comm.Comm).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            GetTelbezoDownstreamRateLimitingRequest raw = new GetTelbezoDownstreamRateLimitingRequest();
            raw.TargetPort = Port.Label.ToTelbezoOnuPortLabel(TelbezoVersion);

            GetTelbezoDownstreamRateLimitingRequest.SendResult result = raw.TrySend(Comm.Comm);

            // A failed read leaves all three properties unchanged.
            if (result.IsSuccess == false)
            {
                return false;
            }

            Enabled = result.Response.Enabled;

            // Rates in a disabled reply are ignored and stored as zero, matching what the write
            // sends, so a disabled port always reads back as 0 and 0.
            if (result.Response.Enabled)
            {
                CommittedInformationRate = (uint)result.Response.Cir;
                PeakInformationRate = (uint)result.Response.Pir;
            }
            else
            {
                CommittedInformationRate = 0;
                PeakInformationRate = 0;
            }

            return true;
        }
    }
}
