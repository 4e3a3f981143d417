/*
 * Gives the framework typed access to TftpSessionDeviceStatus.StatusCode. SetValue goes through
 * the property setter, which raises no change notification when the code is unchanged.
 */
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Tip.Structures {
    internal class TftpSessionDeviceStatus_StatusCodeFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<TftpSessionStatusCode, TftpSessionDeviceStatus> {
        public TftpSessionDeviceStatus_StatusCodeFieldDescriptor() : 
                base("StatusCode", "Status Code", "Current status of firmware operation") {
        }
        
        public override TftpSessionStatusCode GetValue(TftpSessionDeviceStatus parent) {
            return parent.StatusCode;
        }
        
        public override void SetValue(TftpSessionDeviceStatus parent, TftpSessionStatusCode value) {
            parent.StatusCode = value;
        }
    }
}
