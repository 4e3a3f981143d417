/*
 * Gives generic access to the Dir field on both GetAdvancedSlaWeightsRequestBase and
 * GetAdvancedSlaWeightsResponseBase, which lets the descriptor list it among the ID, request and
 * response fields. Every get and set goes straight through the object's Dir property, so a change
 * still raises PropertyChanged on that object.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    internal class GetAdvancedSlaWeights_IDField_DirFieldDescriptor
        : FieldDescriptor<Direction, GetAdvancedSlaWeightsRequestBase, GetAdvancedSlaWeightsResponseBase>
    {
        /// <summary>
        /// The two leading arguments hold the field name and a display name; the last one holds the
        /// description.
        /// </summary>
        public GetAdvancedSlaWeights_IDField_DirFieldDescriptor()
            : base("Dir", "Dir", "Direction (upstream or downstream)")
        {
        }

        public override Direction GetValue(GetAdvancedSlaWeightsRequestBase parent)
        {
            return parent.Dir;
        }

        public override void SetValue(GetAdvancedSlaWeightsRequestBase parent, Direction value)
        {
            parent.Dir = value;
        }

        public override Direction GetValue(GetAdvancedSlaWeightsResponseBase parent)
        {
            return parent.Dir;
        }

        public override void SetValue(GetAdvancedSlaWeightsResponseBase parent, Direction value)
        {
            parent.Dir = value;
        }
    }
}
