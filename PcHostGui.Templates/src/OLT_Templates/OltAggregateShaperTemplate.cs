using System.Collections.Generic;
using System.Linq;
using PcHostGui.Templates.Common_Templates;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using Utilities.ExtensibleObject;

namespace PcHostGui.Templates.OLT_Templates
{
    /// <summary>
    /// A port's aggregate bandwidth shaper: the total bandwidth and burst, optionally split into
    /// service classes. Like the drop-down weights, ingress goes to the DBA and egress to the
    /// shaper, each with its own request pair. MaxBw and MaxBurst both 0 means no shaping.
    /// </summary>
    public abstract class OltAggregateShaperTemplate : PortSettingsTemplate
    {
        public uint MaxBw { get; set; }
        public ushort MaxBurst { get; set; }
        public List<ServiceClass> ServiceClasses { get; set; }

        private readonly OltDropDownWeightsTemplate.ShaperType type;

        protected OltAggregateShaperTemplate(OltDropDownWeightsTemplate.ShaperType type)
        {
            this.type = type;
            MaxBw = 0;
            MaxBurst = 0;
            ServiceClasses = new List<ServiceClass>();
        }

        public class ServiceClass : ExtensibleObject
        {
            public uint Bandwidth { get; set; }
            public ushort MaxBurst { get; set; }
        }

        [OltPortSettings("Aggregate Shaper Ingress/DBA", OltProductIDs.All, DevicePortTypes.Epon)]
        public class Ingress : OltAggregateShaperTemplate
        {
            public Ingress()
                : base(OltDropDownWeightsTemplate.ShaperType.Ingress)
            {
            }
        }

        [OltPortSettings("Aggregate Shaper Egress", OltProductIDs.All, DevicePortTypes.All)]
        public class Egress : OltAggregateShaperTemplate
        {
            public Egress()
                : base(OltDropDownWeightsTemplate.ShaperType.Egress)
            {
            }
        }

        protected override bool ApplySingleInner()
        {
            AggregateBandwidthParams param = new AggregateBandwidthParams(MaxBw, MaxBurst,
                ServiceClasses.Select(sc => new AggregateServiceClass(sc.Bandwidth, sc.MaxBurst)));
            if (type == OltDropDownWeightsTemplate.ShaperType.Ingress)
            {
                var r = new SetDbaAggregateBandwidthRequest { Port = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context), Param = param };
                return r.TrySend(Comm.Comm).IsSuccess;
            }
            else
            {
                var r = new SetAggregateBandwidthRequest { Port = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context), Param = param };
                return r.TrySend(Comm.Comm).IsSuccess;
            }
        }

        protected override bool RevertSingleInner()
        {
            AggregateBandwidthParams param;
            if (type == OltDropDownWeightsTemplate.ShaperType.Ingress)
            {
                var resp = new GetDbaAggregateBandwidthRequest { Port = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context) }.TrySend(Comm.Comm);
                if (!resp.IsSuccess)
                    return false;
                param = resp.Response.Param;
            }
            else
            {
                var resp = new GetAggregateBandwidthRequest { Port = Port.Label.ToPortLabel(FirstClassDevice.Olt.Context) }.TrySend(Comm.Comm);
                if (!resp.IsSuccess)
                    return false;
                param = resp.Response.Param;
            }

            MaxBw = param.AggBw;
            MaxBurst = param.MaxBurst;
            ServiceClasses = param.ServiceClasses.Select(sc => new ServiceClass { Bandwidth = sc.Bandwidth, MaxBurst = sc.Burst }).ToList();
            return true;
        }
    }
}
