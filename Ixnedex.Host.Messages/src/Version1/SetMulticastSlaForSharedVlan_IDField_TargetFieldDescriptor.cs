/*
 * Lets the framework read and write Target by name on both request and reply objects of message
 * 121, which is why both base types appear as type arguments.
 */
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    class SetMulticastSlaForSharedVlan_IDField_TargetFieldDescriptor :
        FieldDescriptor<OltQueueLabel, SetMulticastSlaForSharedVlanRequestBase, SetMulticastSlaForSharedVlanResponseBase>
    {
        public SetMulticastSlaForSharedVlan_IDField_TargetFieldDescriptor()
            : base("Target", "Target", "Logical link to manage")
        {
        }

        /// <summary>
        /// The request and response overloads read and write the same-named property, so one
        /// descriptor instance handles Target on either side.
        /// </summary>
        public override OltQueueLabel GetValue(SetMulticastSlaForSharedVlanRequestBase parent)
        {
            return parent.Target;
        }
        public override void SetValue(SetMulticastSlaForSharedVlanRequestBase parent, OltQueueLabel value)
        {
            parent.Target = value;
        }
        public override OltQueueLabel GetValue(SetMulticastSlaForSharedVlanResponseBase parent)
        {
            return parent.Target;
        }
        public override void SetValue(SetMulticastSlaForSharedVlanResponseBase parent, OltQueueLabel value)
        {
            parent.Target = value;
        }
    }
}
