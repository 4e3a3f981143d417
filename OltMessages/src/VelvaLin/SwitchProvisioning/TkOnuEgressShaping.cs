/*
 * Get and set message for ONU egress shaping. Its target is a TkTaggedLabelBase so it can address
 * a port or a link, and its body is a nested parameter block.
 */
using AutoPacker;
using MeldeRo;

namespace VelvaLin.SwitchProvisioning
{
    [TkMessageClassifier(201, MessageTypes.GetReqMsg)]
    [TkMessageClassifier(202, MessageTypes.SetReqMsg)]
    [Comment("Manage ONU (switch) port/link egress shaping")]
    public class TkOnuEgressShaping : TkMessage
    {
        [Comment("ONU port/link to manage")]
        [MessageField(PackAttributes.Relay | PackAttributes.Inject)]
        public TkTaggedLabelBase target;
        [Comment("Shaping parameters body")]
        [MessageField(PackAttributes.EverythingButRelay)]
        public TkOnuEgressShapingParams param;
    }
}
