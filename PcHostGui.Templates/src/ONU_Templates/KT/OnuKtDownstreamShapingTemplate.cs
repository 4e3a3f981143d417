/*
 * Holds a single maximum rate for downstream shaping on an ONU user port. It moves that rate to
 * and from the device through egress shaping requests addressed by the port's tagged label. Apply
 * sends exactly one shaper, and revert keeps the rate of the first shaper returned.
 */
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;     
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using PcHostGui.Templates.Common_Templates;

namespace PcHostGui.Templates.ONU_Templates.KT
{
    [OnuPortSettings("KT Downstream Shaping", OltProductIDs.All, OnuProductIDs.All,
        DevicePortTypes.AllUser, VendorOamTypes.Kt)]
    public class OnuKtDownstreamShapingTemplate : PortSettingsTemplate
    {
        public uint MaxRate { get; set; }

        public OnuKtDownstreamShapingTemplate()
        {
            MaxRate = 0;
        }

        protected override bool ApplySingleInner()
        {
            // The request carries one shaper holding only MaxRate; its other shaper fields are
            // left as OnuEgressShaper initializes them.
            SetOnuPortEgressShapingRequest req = new SetOnuPortEgressShapingRequest
            {
                Target = Port.Label.ToTaggedLabel(FirstClassDevice.Olt.Context),
                Param =
                {
                    Shapers = {
                                  new OnuEgressShaper
                                      {
                                          MaxRate = MaxRate
                                      }
                              }
                }
            };

            return req.TrySend(Comm.Comm).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            var req = new GetOnuPortEgressShapingRequest
                          {
                              Target = Port.Label.ToTaggedLabel(FirstClassDevice.Olt.Context)
                          };

            var ret = req.TrySend(Comm.Comm);

            if (!ret.IsSuccess)
            {
                return false;
            }

            // A response with no shapers is read as rate 0, the same value a new template starts
            // with. When there are several shapers, only the first one's rate is kept.
            if (ret.Response.Param.Shapers.Count == 0)
            {
                MaxRate = 0;
            }
            else
            {
                MaxRate = ret.Response.Param.Shapers[0].MaxRate;
            }

            return true;
        }
    }
}
