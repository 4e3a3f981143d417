/*
 * Gives the framework typed access to TftpSessionDeviceStatus.Device. SetValue goes through the
 * property, so null throws ArgumentNullException and assigning the same instance does nothing.
 */
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Tip.Structures {
    internal class TftpSessionDeviceStatus_DeviceFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<TaggedLabelBase, TftpSessionDeviceStatus> {
        public TftpSessionDeviceStatus_DeviceFieldDescriptor() : 
                base("Device", "Device", "The device in question (tagged OLT or tagged ONU label)") {
        }
        
        public override TaggedLabelBase GetValue(TftpSessionDeviceStatus parent) {
            return parent.Device;
        }
        
        public override void SetValue(TftpSessionDeviceStatus parent, TaggedLabelBase value) {
            parent.Device = value;
        }
    }
}
