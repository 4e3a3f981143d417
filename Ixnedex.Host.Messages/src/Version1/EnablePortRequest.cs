/*
 * Models the 0x18 request naming one PortLabel, which is serialised entirely by PortLabel's own
 * Pack and Unpack. TrySend pairs the request with a new EnablePortResponse, sends both over an
 * OltCommunication and wraps the outcome in SendResult. SendResult checks that a successful
 * response echoes the same PortToEnable. Send does the same and also calls ThrowErrorExceptions so
 * that errors surface as exceptions.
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
    public class EnablePortRequest : PackableNotifyBase, IMessageRequest, IEquatable<EnablePortRequest>
    {
        private PortLabel portToEnable;

        /// <summary>
        /// The default PortLabel keeps the property non-null, which Pack, Equals and Clone rely on.
        /// </summary>
        public EnablePortRequest() : base() {
            portToEnable = new PortLabel();
        }

        public EnablePortRequest(PortLabel portToEnable) : this() {
            PortToEnable = portToEnable;
        }

        public PortLabel PortToEnable {
            get { return portToEnable; }
            set {
                // An equal value returns early without raising PropertyChanged. Null is rejected,
                // so the field never becomes null.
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

        /// <summary>
        /// Does not throw on a failed send. SendResult's constructor can still throw
        /// IDFieldMismatchException when a successful reply names a different port.
        /// </summary>
        public EnablePortRequest.SendResult TrySend(OltCommunication olt) {
            EnablePortResponse response = new EnablePortResponse();
            return new EnablePortRequest.SendResult(olt.Send(this, response));
        }

        /// <summary>
        /// Throws through ThrowErrorExceptions when the result reports an error.
        /// </summary>
        public EnablePortRequest.SendResult Send(OltCommunication olt) {
            EnablePortRequest.SendResult sendResult = TrySend(olt);
            sendResult.ThrowErrorExceptions();
            return sendResult;
        }

        /// <summary>
        /// The timeout overloads differ only in the argument forwarded to olt.Send.
        /// </summary>
        public EnablePortRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout) {
            EnablePortResponse response = new EnablePortResponse();
            return new EnablePortRequest.SendResult(olt.Send(this, response, timeout));
        }

        public EnablePortRequest.SendResult Send(OltCommunication olt, TimeSpan timeout) {
            EnablePortRequest.SendResult sendResult = TrySend(olt, timeout);
            sendResult.ThrowErrorExceptions();
            return sendResult;
        }

        public EnablePortRequest.SendResult TrySend(OltCommunication olt, int timeoutMs) {
            EnablePortResponse response = new EnablePortResponse();
            return new EnablePortRequest.SendResult(olt.Send(this, response, timeoutMs));
        }

        public EnablePortRequest.SendResult Send(OltCommunication olt, int timeoutMs) {
            EnablePortRequest.SendResult sendResult = TrySend(olt, timeoutMs);
            sendResult.ThrowErrorExceptions();
            return sendResult;
        }

        /// <summary>
        /// Null gives false; otherwise equality is that of PortToEnable.
        /// </summary>
        public bool Equals(EnablePortRequest other) {
            if (other == null) { return false; }

            return PortToEnable.Equals(other.PortToEnable);
        }

        public override void Pack(BinaryWriter writer) {
            PortToEnable.Pack(writer);
        }

        /// <summary>
        /// Fills the existing PortLabel in place. Only MessageUnpackException is rewrapped, with
        /// PortToEnable prepended to its FailurePath.
        /// </summary>
        public override void Unpack(BinaryReader reader) {
            try {
                PortToEnable.Unpack(reader);
            } catch (MessageUnpackException matException) {
                throw new MessageUnpackException("PortToEnable", matException.FailurePath);
            }
        }
        /// <summary>
        /// Fixed at 8 bytes, the size counted for one packed PortLabel.
        /// </summary>
        public virtual int GetByteLength() {
            int sum = 0;
            sum += 8;
            return sum;
        }

        public class SendResult : SendMessageResponse {
            internal SendResult(SendMessageResponse result) : base(result) {
                // PortToEnable is the ID field: on success the response must carry an Equal label,
                // or construction throws.
                if (IsSuccess && !Request.PortToEnable.Equals(Response.PortToEnable)) {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! PortToEnable value was {0}, is now {1}", Request.PortToEnable, Response.PortToEnable));
                }
            }

            public new EnablePortRequest Request {
                get {
                    return (EnablePortRequest)base.Request;
                }
            }

            public new EnablePortResponse Response {
                get {
                    return (EnablePortResponse)base.Response;
                }
            }
        }

        public EnablePortRequest Clone() {
            EnablePortRequest copy = new EnablePortRequest();
            // The label is copied through its Clone rather than shared with the original.
            copy.PortToEnable = PortToEnable.Clone();
            return copy;
        }
        object ICloneable.Clone() {
            return Clone();
        }
    }
}
