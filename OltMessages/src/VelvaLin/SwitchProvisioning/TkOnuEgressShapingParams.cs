/*
 * Body of the egress shaping message: shared traffic types and rate units come before a variable
 * list of TkOnuEgressShaper entries.
 */
using AutoPacker;

namespace VelvaLin.SwitchProvisioning
{
    [Comment("Egress shaping information")]
    public class TkOnuEgressShapingParams : TkAutoConstruct
    {
        [Comment("Types of traffic to control")]
        [MessageField(PackAttributes.EverythingButRelay)]
        public TkOnuTrafficType trafficTypes;
        [Comment("Rate units")]
        [MessageField(PackAttributes.EverythingButRelay)]
        public TkOnuRateUnits rateUnits;
        [Comment("Egress shapers")]
        [MessageField(PackAttributes.EverythingButRelay)]
        public readonly TkCountListU8<TkOnuEgressShaper> shapers;
    }
}
