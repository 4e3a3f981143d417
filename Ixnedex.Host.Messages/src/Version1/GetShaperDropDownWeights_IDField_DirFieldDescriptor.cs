/*
 * Exposes the Dir field to the message framework for both sides of the Get Shaper Drop-down
 * Weights message. It reads and writes the Dir property on the request base type and on the
 * response base type.
 */
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    class GetShaperDropDownWeights_IDField_DirFieldDescriptor :
        MessageFramework.FieldDescriptor<Direction, GetShaperDropDownWeightsRequestBase, GetShaperDropDownWeightsResponseBase>
    {
        public GetShaperDropDownWeights_IDField_DirFieldDescriptor() :
            base("Dir", "Dir", "Shaper direction (upstream or downstream)")
        {}

        public override Direction GetValue(GetShaperDropDownWeightsRequestBase parent)
        {
            return parent.Dir;
        }

        public override void SetValue(GetShaperDropDownWeightsRequestBase parent, Direction value)
        {
            parent.Dir = value;
        }

        /// <summary>
        /// The response overloads let this one descriptor serve as the shared ID field on both
        /// sides.
        /// </summary>
        public override Direction GetValue(GetShaperDropDownWeightsResponseBase parent)
        {
            return parent.Dir;
        }

        public override void SetValue(GetShaperDropDownWeightsResponseBase parent, Direction value)
        {
            parent.Dir = value;
        }
    }
}
