/*
 * Gives the framework get and set access to the Target queue label on both DeleteQueueSlaRequest
 * and DeleteQueueSlaResponse, under the field name Target.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    partial class DeleteQueueSla_IDField_TargetFieldDescriptor : FieldDescriptor<Structures.OltQueueLabel, DeleteQueueSlaRequest, DeleteQueueSlaResponse>
    {
        public DeleteQueueSla_IDField_TargetFieldDescriptor()
            : base("Target", "Target", "Target OLT queue")
        {}

        public override Structures.OltQueueLabel GetValue(DeleteQueueSlaRequest parent)
        {
            return parent.Target;
        }

        public override void SetValue(DeleteQueueSlaRequest parent, Structures.OltQueueLabel value)
        {
            // Goes through the Target setter, which throws ArgumentNullException on null and skips
            // PropertyChanged when the value equals the current one.
            parent.Target = value;
        }

        public override Structures.OltQueueLabel GetValue(DeleteQueueSlaResponse parent)
        {
            return parent.Target;
        }

        public override void SetValue(DeleteQueueSlaResponse parent, Structures.OltQueueLabel value)
        {
            // The same setter rules hold for the response.
            parent.Target = value;
        }
    }
}
