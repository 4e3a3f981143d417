/*
 * Describes TftpSessionDeviceStatus to the message framework under the TFTP category. It lists the
 * structure's two fields, Device and StatusCode, and each descriptor gets and sets the matching
 * property.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures {
    internal class TftpSessionDeviceStatusDescriptor : Ixnedex.Host.MessageFramework.StructureDescriptor<TftpSessionDeviceStatus> {
        public TftpSessionDeviceStatusDescriptor() : 
                base("TftpSessionDeviceStatus", "Tftp Session Device Status", "TFTP upgrade status per-device", Categories.Tftp, null) {
        }

        /// <summary>
        /// Get a descriptor for each of this message's fields
        /// </summary>
        public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetFields() {
            // The entries follow the serialised order: the device label first, then the status
            // byte.
            Ixnedex.Host.MessageFramework.IFieldDescriptor[] result = new Ixnedex.Host.MessageFramework.IFieldDescriptor[2];
            result[0] = new TftpSessionDeviceStatus_DeviceFieldDescriptor();
            result[1] = new TftpSessionDeviceStatus_StatusCodeFieldDescriptor();
            return result;
        }
    }
}
