/*
 * Request for message 53, carrying a single port label. Callers choose Send or TrySend, each with
 * no timeout, a TimeSpan or milliseconds. Each call passes a new response object to the OLT
 * connection and wraps the reply in SendResult, which checks that a successful reply echoes the
 * same port. The request packs to the port alone, is cloned deeply and compares equal by port
 * only.
 */
using System;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using System.IO;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip {
    public class GetOnuDynamicBridgingEntriesRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<GetOnuDynamicBridgingEntriesRequest> {
        /// <summary>
        /// Never null: the constructor creates a label, and the setter rejects null.
        /// </summary>
        private PortLabel port;

        public GetOnuDynamicBridgingEntriesRequest() {
            port = new PortLabel();
        }

        public GetOnuDynamicBridgingEntriesRequest(PortLabel port)
            : this() {
            Port = port;
        }

        //#Description persisted
        public PortLabel Port {
            get { return port; }
            set {
                // A value equal to the current one under == returns early, so no PropertyChanged
                // event is raised.
                if (value == this.Port) return;
                if (value == null) throw new System.ArgumentNullException();

                port = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }

        ushort IMessagePart.MessageID {
            get { return 53; }
        }

        #region SendResult
        /// <summary>
        /// Returns the wrapped result without calling ThrowErrorExceptions. The SendResult
        /// constructor can still throw on a port mismatch.
        /// </summary>
        public SendResult TrySend(OltCommunication olt) {
            return new SendResult(olt.Send(this, new GetOnuDynamicBridgingEntriesResponse()));
        }

        /// <summary>
        /// Same as TrySend, but it calls ThrowErrorExceptions on the result before returning it.
        /// The timeout overloads below follow the same pairing.
        /// </summary>
        public SendResult Send(OltCommunication olt) {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, System.TimeSpan timeout) {
            return new SendResult(olt.Send(this, new GetOnuDynamicBridgingEntriesResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, System.TimeSpan timeout) {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs) {
            return new SendResult(olt.Send(this, new GetOnuDynamicBridgingEntriesResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs) {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }



        public class SendResult : SendMessageResponse {
            internal SendResult(SendMessageResponse result)
                : base(result) {
                // The port comparison runs only on success, so a failed reply is wrapped and
                // returned without this check.
                if (IsSuccess && !this.Request.Port.Equals(this.Response.Port)) throw new IDFieldMismatchException(string.Format("ID field mismatch! Port value was {0}, is now {1}", this.Request.Port, this.Response.Port));
            }

            /// <summary>
            /// These typed views cast the base properties, so callers get the concrete request and
            /// response types.
            /// </summary>
            public new GetOnuDynamicBridgingEntriesRequest Request { get { return (GetOnuDynamicBridgingEntriesRequest)base.Request; } }
            public new GetOnuDynamicBridgingEntriesResponse Response { get { return (GetOnuDynamicBridgingEntriesResponse)base.Response; } }
        }

        #endregion



        public bool Equals(GetOnuDynamicBridgingEntriesRequest other) {
            if ((object)other == null) return false;

            return this.Port.Equals(other.Port);
        }

        #region IMessagePart Members

        public override void Pack(System.IO.BinaryWriter writer) {
            Port.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader) {
            // Any exception while reading the port is replaced by a MessageUnpackException naming
            // "Port".
            try { Port.Unpack(reader); } catch (Exception) { throw new MessageUnpackException("Port"); }
        }


        /// <summary>
        /// A fixed 8 bytes counted for the port, which is the only thing Pack writes.
        /// </summary>
        public virtual int GetByteLength() {
            int length = 0;
            length += 8;
            return length;
        }


        #endregion



        public GetOnuDynamicBridgingEntriesRequest Clone() {
            var result = new GetOnuDynamicBridgingEntriesRequest();
            // The port is cloned, so the copy does not share the label object with this request.
            result.Port = this.Port.Clone();
            return result;
        }

        object ICloneable.Clone() {
            return this.Clone();
        }
    }
}
