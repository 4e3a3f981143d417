/*
 * Holds the status of one device in a TFTP firmware session: a tagged device label and a one-byte
 * status code. Pack writes the label's own encoding and then the status byte, and Unpack reads
 * them back in the same order. GetByteLength adds 1 to the label's length. Both setters raise
 * property-change notifications, and the field descriptors read and write through those setters.
 */
using System;
using System.Linq;

using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures {
    public class TftpSessionDeviceStatus : PackableNotifyBase, ICustomType, System.IEquatable<TftpSessionDeviceStatus> {
        public TftpSessionDeviceStatus() : 
                base() {
            // Device starts as a TaggedLabelUnknown and the status as Allocated, so Pack,
            // GetByteLength and Equals work on a new instance without null checks.
            this.device = new TaggedLabelUnknown();
            this.statusCode = TftpSessionStatusCode.Allocated;
        }
        
        public TftpSessionDeviceStatus(TaggedLabelBase device, TftpSessionStatusCode statusCode) : 
                this() {
            // Assigns through the setter, so passing a null device throws ArgumentNullException.
            this.Device = device;
            this.StatusCode = statusCode;
        }

        private TaggedLabelBase device;
        /// <summary>
        /// Gets or sets the device in question
        /// </summary>
        public TaggedLabelBase Device {
            get {
                return this.device;
            }
            set {
                // Uses reference identity, so a different but equal label object still replaces
                // the current one and raises a notification.
                if (object.ReferenceEquals(value, this.Device)) {
                    return;
                }
                if ((value == null)) {
                    throw new System.ArgumentNullException();
                }
                this.device = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Device"));
            }
        }
        
        private TftpSessionStatusCode statusCode;
        /// <summary>
        /// Gets or sets the current status of the firmware operation
        /// </summary>
        public TftpSessionStatusCode StatusCode {
            get {
                return this.statusCode;
            }
            set {
                if ((value == this.StatusCode)) {
                    return;
                }
                this.statusCode = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("StatusCode"));
            }
        }
        #region IEquatable<TftpSessionDeviceStatus> Members
        
        public bool Equals(TftpSessionDeviceStatus other) {
            if ((other == null)) {
                return false;
            }
            // Device has static type TaggedLabelBase, so the comparison goes to the label
            // subclass. For example, TaggedOltPortLabel also requires the other device to be a
            // TaggedOltPortLabel with an equal port label.
            return (this.Device.Equals(other.Device) && this.StatusCode.Equals(other.StatusCode));
        }

        #endregion
        #region IBytePackable Members

        /// <summary>
        /// Serialise the message into the given binary stream
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            this.Device.Pack(writer);
            // The status code is written as a single byte, which matches the 1 that GetByteLength
            // adds.
            writer.Write(((byte)(this.StatusCode)));
        }
        
        public TftpSessionDeviceStatus Clone() {
            TftpSessionDeviceStatus val = new TftpSessionDeviceStatus();
            // Clones the device so the copy does not share a mutable label with this instance.
            val.Device = ((TaggedLabelBase)(this.Device.Clone()));
            val.StatusCode = this.StatusCode;
            return val;
        }
        
        public int GetByteLength() {
            int count = 0;
            // The total varies with the label subtype, because each label reports its own length.
            count = (count + this.Device.GetByteLength());
            count = (count + 1);
            return count;
        }

        /// <summary>
        /// Construct the message using the values from a binary stream
        /// </summary>
        public override void Unpack(BinaryReader reader) {
            try {
                // Replaces the device with the label read from the stream instead of unpacking
                // into the existing one. Only a MessageUnpackException is rewrapped, and its
                // failure path is nested under "Device". Any other exception propagates unchanged.
                this.Device = TaggedLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException e) {
                throw new MessageUnpackException("Device", e.FailurePath);
            }
            try {
                // Any byte value is cast to the enum. A read past the end of the stream is
                // reported as a StatusCode failure.
                this.StatusCode = ((TftpSessionStatusCode)(reader.ReadByte()));
            }
            catch (Exception ) {
                throw new MessageUnpackException("StatusCode");
            }
        }
        #endregion
        /// <summary>
        /// The explicit ICloneable implementation returns the same deep copy as the typed Clone.
        /// </summary>
        object System.ICloneable.Clone() {
            return this.Clone();
        }
    }
}
