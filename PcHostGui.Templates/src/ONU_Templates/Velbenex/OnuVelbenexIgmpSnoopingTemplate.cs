/*
 * Sets the IGMP group limit on a Velbenex ONU by sending a single port record that carries
 * MaxGroups. Apply reports whether that request succeeded.
 */
using System.Linq;
using Ixnedex.Host.Messages.Tip;
using Utilities;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.ONU_Templates.Velbenex
{
    [OnuSettings("Velbenex IGMP Snooping", OltProductIDs.All, OnuProductIDs.All, VendorOamTypes.Velbenex)]
    public class OnuVelbenexIgmpSnoopingTemplate : OnuSettingsTemplate
    {
        public byte MaxGroups { get; set; }

        public OnuVelbenexIgmpSnoopingTemplate()
        {
            MaxGroups = 0;
        }

        protected override bool ApplySingleInner()
        {
            SetOnuIgmpSnoopingParametersRequest request = new SetOnuIgmpSnoopingParametersRequest();
            request.Onu = this.Onu.Mac;
            request.PortCfg.Add(new Ixnedex.Host.Messages.Tip.Structures.OnuIgmpSnoopingPortCfg()
            {
                NumIgmpGroups = this.MaxGroups
            });
            return request.TrySend(Comm.Comm).IsSuccess;
        }
    }
}
