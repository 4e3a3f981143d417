/*
 * Holds a single field, an ONU MAC address, and moves it to and from a binary stream. Pack writes
 * the MAC, and Unpack reads it back into the existing MacAddress instance. GetByteLength reports
 * the fixed six bytes that Pack produces.
 */
using System;
using System.IO;
using Utilities;
using System.ComponentModel;
using Ixnedex.Host.OltCommunication;
using System.Net.Sockets;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1 {
    public class GetOnuQueueConfigurationRequestBase : PackableNotifyBase, IEquatable<GetOnuQueueConfigurationRequestBase> {
        /// <summary>
        /// Starts non-null because Unpack fills this instance in place rather than assigning a new
        /// one.
        /// </summary>
        private MacAddress onuMac = new MacAddress();

        public GetOnuQueueConfigurationRequestBase() {
        }
        public GetOnuQueueConfigurationRequestBase(MacAddress onuMac) : this() {
            OnuMac = onuMac;
        }

        #region Properties

        public MacAddress OnuMac {
            get { return onuMac; }
            set {
                // Assigning the current instance again returns without raising PropertyChanged,
                // and null is refused, so the field is never null for Pack or Unpack.
                if(value == OnuMac) { return; }
                if(value == null) { throw new ArgumentNullException(); }
                onuMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
            }
        }
        #endregion

        #region Overrides of PackableNotifyBase

        public bool Equals(GetOnuQueueConfigurationRequestBase other) {
            if(other == null) { return false; }
            return (OnuMac.Equals(other.OnuMac));
        }

        public override void Pack(BinaryWriter writer) {
            OnuMac.Pack(writer);
        }

        public override void Unpack(BinaryReader reader) {
            // Any failure while reading, such as a stream that ends early, is rethrown as
            // MessageUnpackException naming OnuMac.
            try { OnuMac.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("OnuMac"); }
        }
        #endregion
        #region Implementation of IHasByteLength

        public virtual int GetByteLength() {
            int len = 0;
            len += 6; // OnuMac Length 
            return len;
        }
        #endregion
    }
}
