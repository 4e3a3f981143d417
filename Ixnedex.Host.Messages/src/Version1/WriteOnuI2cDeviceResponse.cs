/*
 * Defines the response for message 103, which carries only an Onu; the request's SendResult
 * compares it with the Onu that was sent. The response packs and unpacks that single field and
 * reports a fixed length.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    public class WriteOnuI2cDeviceResponse : PackableNotifyBase, IMessageResponse, IEquatable<WriteOnuI2cDeviceResponse>
    {
        public WriteOnuI2cDeviceResponse() {
			this.onu = new MacAddress();
        }

        private MacAddress onu;
        public MacAddress Onu {
            get {
                return this.onu; }
            set {
                // An equal value returns early without a notification, and null is rejected.
                if (value == this.Onu)
                    return;
                else if (value == null)
                    throw new ArgumentNullException();
                else {
                    this.onu = value;
                    this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Onu"));
                }
            }
        }

        /// <summary>
        /// Explicit interface implementation, returning the same ID as the request.
        /// </summary>
        UInt16 IMessagePart.MessageID {
            get {
                    return 103;
            }
        }

        public bool Equals(WriteOnuI2cDeviceResponse other) {
            if (other == null)
                return false;

            return this.Onu.Equals(other.Onu);
        }

        public override void Pack(BinaryWriter writer) {
            this.Onu.Pack(writer);
        }

        public override void Unpack(BinaryReader reader) {
            try {
                // The Onu is unpacked into the existing instance, and any failure becomes an
                // unpack error named Onu.
                this.Onu.Unpack(reader);
            }
            catch (Exception) {
                throw new MessageUnpackException("Onu");
            }
        }

        public virtual int GetByteLength() {
            int toReturn = 0;
            // Fixed at the 6 bytes counted for the Onu, since nothing else is sent.
            toReturn += 6;

            return toReturn;
        }

        public new WriteOnuI2cDeviceResponse Clone() {
            var toReturn = new WriteOnuI2cDeviceResponse();
            // The copy gets its own Onu instance rather than sharing this one.
            toReturn.Onu = this.Onu.Clone();

            return toReturn;
        }

        object ICloneable.Clone() {
            return this.Clone();
        }
    }
}
