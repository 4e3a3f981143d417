/*
 * Defines message 132, which requests the DBA drop-down weights and carries no payload. A base
 * class holds the payload handling, which is empty: Pack and Unpack do nothing and the byte length
 * is 0. The request subclass adds the message ID and send overloads that return a typed
 * SendResult. The Try forms return the result as it is; the Send forms throw on errors.
 */
using System;
using System.IO;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1 {
    /// <summary>
    /// The base class has no fields, so any two non-null instances are equal and nothing is written
    /// to or read from the stream.
    /// </summary>
    public class GetDbaDropDownWeightsRequestBase : PackableNotifyBase, IEquatable<GetDbaDropDownWeightsRequestBase> {

        public override void Pack(BinaryWriter writer) {
        }

        public override void Unpack(BinaryReader reader) {
        }

        public virtual int GetByteLength() {
            int retval = 0;

            return retval;
        }

        public bool Equals(GetDbaDropDownWeightsRequestBase other) {
            if (other == null)
                return false;

            return true;
        }

        public GetDbaDropDownWeightsRequestBase() : base() {
        }
    }

    /// <summary>
    /// The request gets its message ID, sending and cloning from this class; its payload handling
    /// comes entirely from the base class.
    /// </summary>
    public class GetDbaDropDownWeightsRequest : GetDbaDropDownWeightsRequestBase, IMessageRequest, ICloneable, IEquatable<GetDbaDropDownWeightsRequest> {
        ushort IMessagePart.MessageID { get { return 132; } }
        public GetDbaDropDownWeightsRequest() : base() {
        }

        public SendResult TrySend(OltCommunication olt) {
            return new SendResult(olt.Send(this, new GetDbaDropDownWeightsResponse()));
        }

        public SendResult Send(OltCommunication olt) {
            SendResult retval = TrySend(olt);
            retval.ThrowErrorExceptions();
            return retval;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout) {
            return new SendResult(olt.Send(this, new GetDbaDropDownWeightsResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout) {
            SendResult retval = TrySend(olt, timeout);
            retval.ThrowErrorExceptions();
            return retval;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs) {
            return new SendResult(olt.Send(this, new GetDbaDropDownWeightsResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs) {
            SendResult retval = TrySend(olt, timeoutMs);
            retval.ThrowErrorExceptions();
            return retval;
        }

        public bool Equals(GetDbaDropDownWeightsRequest other) {
            if (other == null)
                return false;

            // The base comparison has no fields to check, so any non-null request is equal.
            return base.Equals(other);
        }

        public override void Pack(BinaryWriter writer) {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader) {
            base.Unpack(reader);
        }

        public override int GetByteLength() {
            int retval = base.GetByteLength();
            return retval;
        }

        public GetDbaDropDownWeightsRequest Clone() {
            GetDbaDropDownWeightsRequest retval = new GetDbaDropDownWeightsRequest();

            return retval;
        }

        object ICloneable.Clone() {
            return Clone();
        }
        #region IMessageRequest Members

        /// <summary>
        /// Returns a default SetDbaDropDownWeightsResponse; the request has no values to copy into
        /// it.
        /// </summary>
        public SetDbaDropDownWeightsResponse ToSetResponse() {
            SetDbaDropDownWeightsResponse retval = new SetDbaDropDownWeightsResponse();
            return retval;
        }

        /// <summary>
        /// Casts the untyped request and response of SendMessageResponse to this message's types;
        /// TrySend supplies a new GetDbaDropDownWeightsResponse for each send.
        /// </summary>
        public new class SendResult : SendMessageResponse {

            internal SendResult(SendMessageResponse result)
                : base(result) {
            }

            public new GetDbaDropDownWeightsRequest Request { get { return (GetDbaDropDownWeightsRequest)base.Request; } }
            public new GetDbaDropDownWeightsResponse Response { get { return (GetDbaDropDownWeightsResponse)base.Response; } }
        }
        #endregion
    }
}
