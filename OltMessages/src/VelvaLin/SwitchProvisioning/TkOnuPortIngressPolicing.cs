/*
 * Get and set message for ONU port ingress policing: the port label is packed with Relay and
 * Inject, followed by rate units and a variable list of TkOnuIngressRateLevel entries.
 */
using AutoPacker;
using MeldeRo;

namespace VelvaLin.SwitchProvisioning
{
    [TkMessageClassifier(203, MessageTypes.GetReqMsg)]
    [TkMessageClassifier(204, MessageTypes.SetReqMsg)]
    [Comment("Manage ONU (switch) port ingress policing")]
    public class TkOnuPortIngressPolicing : TkMessage
    {
        [Comment("ONU port to manage")]
        [MessageField(PackAttributes.Relay | PackAttributes.Inject)]
        public TkPortLabel onuPort;
        [Comment("Rate units")]
        [MessageField(PackAttributes.EverythingButRelay)]
        public TkOnuRateUnits rateUnits;
        [Comment("Rate levels")]
        [MessageField(PackAttributes.EverythingButRelay)]
        public readonly TkCountListU8<TkOnuIngressRateLevel> rates;
    }
}
