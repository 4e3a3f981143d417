/*
 * Keeps a PortToEnable label together with an OltCommunication, so the enable-port exchange can be
 * repeated from stored state. TrySend builds a fresh EnablePortRequest from the current label and
 * sends it. On success it replaces the stored label with the one from the response; Send throws on
 * error instead. Only the label takes part in Equals, Pack and Unpack; Clone shares the
 * connection, which is never serialised.
 */
using System;

using System.ComponentModel;

using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

using Ixnedex.Host.Messages.Version1.Structures;
namespace Ixnedex.Host.Messages.Version1.Persistent {
    public class EnablePortUtil : PackableNotifyBase, ICloneable, IEquatable<EnablePortUtil> {
        private OltCommunication olt;

        private PortLabel portToEnable;

        /// <summary>
        /// The connection may be null, as it is with the parameterless constructor. In that case
        /// ReInitializeOltConnection must supply one before TrySend or Send.
        /// </summary>
        public EnablePortUtil(OltCommunication olt) {
            ReInitializeOltConnection(olt);
            portToEnable = new PortLabel();
        }

        public EnablePortUtil()
            : this(null) {
        }

        public PortLabel PortToEnable {
            get { return portToEnable; }
            set {
                if (value == PortToEnable) { return; }
                if (value == null) {
                    throw new ArgumentNullException();
                }
                portToEnable = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PortToEnable"));
            }
        }

        /// <summary>
        /// Replaces the connection used by later sends; nothing else is reset.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt) {
            this.olt = olt;
        }

        public void Send() {
            TrySend().ThrowErrorExceptions();
        }

        /// <summary>
        /// The request receives the stored label object itself, not a copy.
        /// </summary>
        public EnablePortRequest.SendResult TrySend() {
            EnablePortRequest request = new EnablePortRequest();
            request.PortToEnable = PortToEnable;
            var returnValue = request.TrySend(olt);
            if (returnValue.IsSuccess) {
                // SendResult has already found the reply's label Equal to the sent one, so this
                // swaps in the response's object. PropertyChanged fires only if the setter's ==
                // sees a difference.
                PortToEnable = returnValue.Response.PortToEnable;
            }
            return returnValue;
        }

        public EnablePortUtil Clone() {
            // The copy shares the same connection but gets its own cloned label.
            EnablePortUtil copy = new EnablePortUtil(olt);
            copy.PortToEnable = PortToEnable.Clone();
            return copy;
        }
        object ICloneable.Clone() {
            return Clone();
        }

        /// <summary>
        /// Compares only PortToEnable; the connection is ignored.
        /// </summary>
        public bool Equals(EnablePortUtil other)
        {
            if (other == null) { return false; }

            return PortToEnable.Equals(other.PortToEnable);
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
            PortToEnable.Pack(writer);
        }

        /// <summary>
        /// Only MessageUnpackException is rewrapped, with PortToEnable prepended to its path.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try {
                PortToEnable.Unpack(reader);
            } catch (MessageUnpackException matException) {
                throw new MessageUnpackException("PortToEnable", matException.FailurePath);
            }
        }
    }
}
