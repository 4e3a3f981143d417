/*
 * Models the 0x18 reply, which echoes the PortLabel of the port being enabled.
 * EnablePortRequest.TrySend creates it empty and, after a successful send, compares its label with
 * the request's. Its wire form is only PortLabel's own packing, counted as 8 bytes.
 */
using System;

using System.ComponentModel;
using System.IO;

using Utilities;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

using Ixnedex.Host.Messages.Version1.Structures;
namespace Ixnedex.Host.Messages.Version1
{
    public class EnablePortResponse : PackableNotifyBase, IMessageResponse, IEquatable<EnablePortResponse>
    {
        private PortLabel portToEnable;

        public EnablePortResponse() : base() {
            portToEnable = new PortLabel();
        }

        public PortLabel PortToEnable {
            get { return portToEnable; }
            set {
                // An equal value returns before the null check, and null throws
                // ArgumentNullException.
                if (value == PortToEnable) { return; }
                if (value == null) {
                    throw new ArgumentNullException();
                }
                portToEnable = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PortToEnable"));
            }
        }

        ushort IMessagePart.MessageID {
            get {
                return 0x18;
            }
        }

        public bool Equals(EnablePortResponse other) {
            if (other == null) { return false; }

            return PortToEnable.Equals(other.PortToEnable);
        }

        public override void Pack(BinaryWriter writer) {
            PortToEnable.Pack(writer);
        }

        /// <summary>
        /// Unpacks into the existing label. Only MessageUnpackException is rewrapped, with
        /// PortToEnable added to its path.
        /// </summary>
        public override void Unpack(BinaryReader reader) {
            try {
                PortToEnable.Unpack(reader);
            } catch (MessageUnpackException matException) {
                throw new MessageUnpackException("PortToEnable", matException.FailurePath);
            }
        }
        /// <summary>
        /// Fixed at 8, matching the request's count for one PortLabel.
        /// </summary>
        public virtual int GetByteLength() {
            int sum = 0;
            sum += 8;
            return sum;
        }

        public EnablePortResponse Clone() {
            EnablePortResponse copy = new EnablePortResponse();
            // Copies the label through its Clone instead of sharing the reference.
            copy.PortToEnable = PortToEnable.Clone();
            return copy;
        }
        object ICloneable.Clone() {
            return Clone();
        }
    }
}
