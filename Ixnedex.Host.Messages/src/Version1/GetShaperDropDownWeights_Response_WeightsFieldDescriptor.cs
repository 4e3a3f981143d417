/*
 * Exposes the response-only Weights list to the message framework, reading and replacing the
 * Weights property on the response base type.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    class GetShaperDropDownWeights_Response_WeightsFieldDescriptor :
        FieldDescriptor<BoundedList<ushort>, GetShaperDropDownWeightsResponseBase>
    {
        public GetShaperDropDownWeights_Response_WeightsFieldDescriptor() :
            base("Weights", "Weights", "Drop-down weight for level [N] (one per level, starting at level 1)")
        {}

        public override IListFieldInfo GetListInfo()
        {
            // Minimum and maximum are both 7, so the list always holds exactly seven entries, one
            // per level from 1 to 7.
            return new ListFieldInfo<ushort>(7, 7, null, null);
        }

        public override BoundedList<ushort> GetValue(GetShaperDropDownWeightsResponseBase parent)
        {
            return parent.Weights;
        }

        public override void SetValue(GetShaperDropDownWeightsResponseBase parent, BoundedList<ushort> value)
        {
            parent.Weights = value;
        }
    }
}
