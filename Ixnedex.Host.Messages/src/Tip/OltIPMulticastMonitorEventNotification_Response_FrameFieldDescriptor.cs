/*
 * Describes the Frame field of an OltIPMulticastMonitorEventNotificationMessage so generic message
 * code can read and replace the captured bytes through GetValue and SetValue instead of touching
 * the message directly.
 */
using System;

using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip
{
    internal class OltIPMulticastMonitorEventNotification_Response_FrameFieldDescriptor
        : FieldDescriptor<BoundedList<Byte>, OltIPMulticastMonitorEventNotificationMessage>
    {
        public OltIPMulticastMonitorEventNotification_Response_FrameFieldDescriptor()
        :base("Frame", "Frame", "The frame that was captured")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // All four arguments are null; the BytesToWrite descriptor, by contrast, passes its
            // count field descriptor in the third slot.
            return new ListFieldInfo<Byte>(null, null, null, null);
        }

        public override BoundedList<Byte> GetValue(OltIPMulticastMonitorEventNotificationMessage parent)
        {
            return parent.Frame;
        }

        public override void SetValue(OltIPMulticastMonitorEventNotificationMessage parent, BoundedList<Byte> value)
        {
            parent.Frame = value;
        }
    }
}
