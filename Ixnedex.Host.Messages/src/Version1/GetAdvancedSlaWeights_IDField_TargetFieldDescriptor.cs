/*
 * Gives generic access to the Target LogLink on both the request and response bases, so one
 * descriptor class serves every field list that includes Target. SetValue uses the Target
 * property, so a null value raises ArgumentNullException and assigning the current instance does
 * nothing.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    internal class GetAdvancedSlaWeights_IDField_TargetFieldDescriptor
        : FieldDescriptor<LogLink, GetAdvancedSlaWeightsRequestBase, GetAdvancedSlaWeightsResponseBase>
    {
        /// <summary>
        /// The two leading arguments hold the field name and a display name; the last one holds the
        /// description.
        /// </summary>
        public GetAdvancedSlaWeights_IDField_TargetFieldDescriptor()
            : base("Target", "Target", "Logical link to manage")
        {
        }

        public override LogLink GetValue(GetAdvancedSlaWeightsRequestBase parent)
        {
            return parent.Target;
        }

        public override void SetValue(GetAdvancedSlaWeightsRequestBase parent, LogLink value)
        {
            parent.Target = value;
        }

        public override LogLink GetValue(GetAdvancedSlaWeightsResponseBase parent)
        {
            return parent.Target;
        }

        public override void SetValue(GetAdvancedSlaWeightsResponseBase parent, LogLink value)
        {
            parent.Target = value;
        }
    }
}
