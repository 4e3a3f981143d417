using System.Collections.Generic;
using System.Linq;
using PcHostGui.Templates.Common_Templates;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using Utilities;
using Utilities.ExtensibleObject;

namespace PcHostGui.Templates.ONU_Templates.TELBEZO
{
    /// <summary>
    /// A TELBEZO user port's multicast VLAN stripping: leave the tag, strip it, or switch it; in
    /// switch mode SwitchEntries maps each multicast VLAN to the user's IPTV VLAN.
    /// </summary>
    [OnuPortSettings("TELBEZO Multicast Config", OltProductIDs.All, OnuProductIDs.All, DevicePortTypes.AllUser, VendorOamTypes.Telbezo)]
    public class OnuTelbezoPortMulticastConfigTemplate : PortSettingsTemplate
    {
        public TelbezoOnuMulticastStripMode StripMode { get; set; }
        public List<SwitchEntry> SwitchEntries { get; set; }

        /// <summary>
        /// When the unit reports no TELBEZO version, 2.1 is assumed; the version sets the port
        /// label encoding.
        /// </summary>
        private TelbezoVersion TelbezoVersion { get { return ((OnuPortTemplate)Port).Onu.Info.Info.TelbezoVersion ?? TelbezoVersion.Telbezo21; } }

        public OnuTelbezoPortMulticastConfigTemplate()
        {
            StripMode = TelbezoOnuMulticastStripMode.NotStripVlanTag;
            SwitchEntries = new List<SwitchEntry>();
        }

        public class SwitchEntry : ExtensibleObject
        {
            public VlanTag MulticastVlan { get; set; }
            public VlanTag IptvUserVlan { get; set; }
        }

        protected override bool ApplySingleInner()
        {
            TelbezoOnuMulticastStripInfo info;
            switch (StripMode)
            {
                case TelbezoOnuMulticastStripMode.StripVlanTag:
                    info = new TelbezoOnuMulticastStripInfoStrip();
                    break;
                case TelbezoOnuMulticastStripMode.SwitchVlanTag:
                    info = new TelbezoOnuMulticastStripInfoSwitch(
                        SwitchEntries.Select(e => new TelbezoOnuMulticastVlanSwitchEntry(e.MulticastVlan, e.IptvUserVlan)));
                    break;
                default:
                    info = new TelbezoOnuMulticastStripInfoNoStrip();
                    break;
            }
            var request = new SetTelbezoPortMulticastStrippingRequest(Port.Label.ToTelbezoOnuPortLabel(TelbezoVersion), 0, info);
            return request.TrySend(Comm.Comm).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            var result = new GetTelbezoPortMulticastStrippingRequest(Port.Label.ToTelbezoOnuPortLabel(TelbezoVersion)).TrySend(Comm.Comm);
            if (!result.IsSuccess)
                return false;

            TelbezoOnuMulticastStripInfo info = result.Response.VlanStrippingConfig;
            StripMode = info.StripMode;
            SwitchEntries = new List<SwitchEntry>();
            TelbezoOnuMulticastStripInfoSwitch switchInfo = info as TelbezoOnuMulticastStripInfoSwitch;
            if (switchInfo != null)
            {
                SwitchEntries.AddRange(switchInfo.Entries.Select(e => new SwitchEntry { MulticastVlan = e.MulticastVlan, IptvUserVlan = e.IptvUserVlan }));
            }
            return true;
        }
    }
}
