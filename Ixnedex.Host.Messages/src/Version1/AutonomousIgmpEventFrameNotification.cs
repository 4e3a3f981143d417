using System;
using System.Collections.Generic;

using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1 {
    /// <summary>
    /// The first constructor argument is null, so this notification has no request side.
    /// </summary>
    internal class AutonomousIgmpEventFrameNotificationDescriptor : Ixnedex.Host.MessageFramework.MessageDescriptor {
        public AutonomousIgmpEventFrameNotificationDescriptor() 
            : base(null, typeof(AutonomousIgmpEventFrameNotificationMessage), 0x8010, "AutonomousIgmpEventFrameNotification", "Autonomous IGMP Event/Frame Notification", "An IGMP frame that was captured by the OLT and sent to the host", Categories.Igmp) {
        }

        /// <summary>
        /// No converters are supplied in either direction.
        /// </summary>
        public override IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> RequestConverters {
            get { return new Ixnedex.Host.MessageFramework.IMessageConverter[0]; }
        }

        public override IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> ResponseConverters {
            get { return new Ixnedex.Host.MessageFramework.IMessageConverter[0]; }
        }

        /// <summary>
        /// Field order here follows the wire order: Source, Flags, Label, then Frame.
        /// </summary>
        public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetAllFields() {
            Ixnedex.Host.MessageFramework.IFieldDescriptor[] fields = new Ixnedex.Host.MessageFramework.IFieldDescriptor[4];
            fields[0] = new AutonomousIgmpEventFrameNotification_Response_SourceFieldDescriptor();
            fields[1] = new AutonomousIgmpEventFrameNotification_Response_FlagsFieldDescriptor();
            fields[2] = new AutonomousIgmpEventFrameNotification_Response_LabelFieldDescriptor();
            fields[3] = new AutonomousIgmpEventFrameNotification_Response_FrameFieldDescriptor();
            return fields;
        }

        /// <summary>
        /// A notification only flows from the device, so its response fields are the same four as
        /// the full set.
        /// </summary>
        public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetResponseFields() {
            Ixnedex.Host.MessageFramework.IFieldDescriptor[] fields = new Ixnedex.Host.MessageFramework.IFieldDescriptor[4];
            fields[0] = new AutonomousIgmpEventFrameNotification_Response_SourceFieldDescriptor();
            fields[1] = new AutonomousIgmpEventFrameNotification_Response_FlagsFieldDescriptor();
            fields[2] = new AutonomousIgmpEventFrameNotification_Response_LabelFieldDescriptor();
            fields[3] = new AutonomousIgmpEventFrameNotification_Response_FrameFieldDescriptor();
            return fields;
        }
    }

    /// <summary>
    /// Setting through this descriptor passes through the message's setter, so null is rejected
    /// there.
    /// </summary>
    internal class AutonomousIgmpEventFrameNotification_Response_SourceFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<TaggedLabelBase, AutonomousIgmpEventFrameNotificationMessage> {
        public AutonomousIgmpEventFrameNotification_Response_SourceFieldDescriptor() : base("Source", "Source", "The source of the frame") {
        }

        public override TaggedLabelBase GetValue(AutonomousIgmpEventFrameNotificationMessage parent) {
            return parent.Source;
        }

        public override void SetValue(AutonomousIgmpEventFrameNotificationMessage parent, TaggedLabelBase value) {
            parent.Source = value;
        }
    }

    internal class AutonomousIgmpEventFrameNotification_Response_FlagsFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<AutoIgmpFlags, AutonomousIgmpEventFrameNotificationMessage> {
        public AutonomousIgmpEventFrameNotification_Response_FlagsFieldDescriptor() : base("Flags", "Flags", "Extra information about the captured frame") {
        }

        public override AutoIgmpFlags GetValue(AutonomousIgmpEventFrameNotificationMessage parent) {
            return parent.Flags;
        }

        public override void SetValue(AutonomousIgmpEventFrameNotificationMessage parent, AutoIgmpFlags value) {
            parent.Flags = value;
        }
    }

    internal class AutonomousIgmpEventFrameNotification_Response_LabelFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<MulticastGroupLabelBase, AutonomousIgmpEventFrameNotificationMessage> {
        public AutonomousIgmpEventFrameNotification_Response_LabelFieldDescriptor() : base("Label", "Label", "The multicast group associated with the captured frame") {
        }

        public override MulticastGroupLabelBase GetValue(AutonomousIgmpEventFrameNotificationMessage parent) {
            return parent.Label;
        }

        public override void SetValue(AutonomousIgmpEventFrameNotificationMessage parent, MulticastGroupLabelBase value) {
            parent.Label = value;
        }
    }

    /// <summary>
    /// The frame is exposed as a byte list field with no extra list settings given.
    /// </summary>
    internal class AutonomousIgmpEventFrameNotification_Response_FrameFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<Ixnedex.Host.MessageFramework.BoundedList<byte>, AutonomousIgmpEventFrameNotificationMessage> {
        public AutonomousIgmpEventFrameNotification_Response_FrameFieldDescriptor() : base("Frame", "Frame", "The frame that was captured") {
        }

        public override Ixnedex.Host.MessageFramework.IListFieldInfo GetListInfo() {
            // All four list settings are null, so no per-list limits or formatting are declared
            // here.
            return new Ixnedex.Host.MessageFramework.ListFieldInfo<byte>(null, null, null, null);
        }

        public override Ixnedex.Host.MessageFramework.BoundedList<byte> GetValue(AutonomousIgmpEventFrameNotificationMessage parent) {
            return parent.Frame;
        }

        /// <summary>
        /// The replacement list must keep the current list's bounds or the setter throws.
        /// </summary>
        public override void SetValue(AutonomousIgmpEventFrameNotificationMessage parent, Ixnedex.Host.MessageFramework.BoundedList<byte> value) {
            parent.Frame = value;
        }
    }
}
