/*
 * Defines the set request, message 304, that sends an ONU address with a block of data bytes over
 * an OltCommunication. Onu, Data and the wire layout come from the get-response base class, so
 * serialisation and equality only delegate. Send wraps TrySend with ThrowErrorExceptions, and
 * SendResult checks that a successful reply names the same ONU.
 */
namespace Ixnedex.Host.Messages.Tip {
#region Class Definition
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Ixnedex.Host.MessageFramework;
    using Utilities;
    public class SetOnuNvsScratchpadRequest : GetOnuNvsScratchpadResponseBase, IMessageRequest, IEquatable<SetOnuNvsScratchpadRequest> {
        #region Constructors
        public SetOnuNvsScratchpadRequest() { }
        /// <summary>
        /// Onu is set first, then the bytes are appended to Data. The params form lets callers list
        /// bytes inline, and with none given Data stays as the base constructed it.
        /// </summary>
        public SetOnuNvsScratchpadRequest(Utilities.MacAddress onu,System.Collections.Generic.IEnumerable<byte> data) : this() {
            this.Onu = onu;
            this.Data.AddRange(data);
        }
        public SetOnuNvsScratchpadRequest(Utilities.MacAddress onu, params byte[] data) : this() {
            this.Onu = onu;
            this.Data.AddRange(data);
        }
        #endregion

        #region Message Properties

        ushort IMessagePart.MessageID { get { return 304; } }
        #endregion

        #region Send Methods
        /// <summary>
        /// A new response object goes with each send; the overloads vary only by no timeout, a
        /// TimeSpan, or a millisecond count.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt) {
            return new SendResult(olt.Send(this, new SetOnuNvsScratchpadResponse()));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt) {
            var r = TrySend(olt);
            r.ThrowErrorExceptions();
            return r;
        }

        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout) {
            return new SendResult(olt.Send(this, new SetOnuNvsScratchpadResponse(), timeout));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout) {
            var r = TrySend(olt, timeout);
            r.ThrowErrorExceptions();
            return r;
        }

        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs) {
            return new SendResult(olt.Send(this, new SetOnuNvsScratchpadResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs) {
            var r = TrySend(olt, timeoutMs);
            r.ThrowErrorExceptions();
            return r;
        }

        public class SendResult : OltCommunicationLib.SendMessageResponse {

            /// <summary>
            /// The ONU comparison runs inside the constructor, so a mismatched address throws
            /// IDFieldMismatchException from TrySend too, before Send's ThrowErrorExceptions. If
            /// IsSuccess is false no comparison is made and the result is returned as is.
            /// </summary>
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result) {
                    //Verify ID fields
                    if(IsSuccess && !this.Request.Onu.Equals(this.Response.Onu))
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Onu value was {0}, is now {1}",this.Request.Onu,this.Response.Onu));

            }

            /// <summary>
            /// The casts assume the base result hands back the objects TrySend passed to the link.
            /// </summary>
            public new SetOnuNvsScratchpadRequest Request {
                get {
                    return (SetOnuNvsScratchpadRequest)base.Request;
                }
            }

            public new SetOnuNvsScratchpadResponse Response {
                get {
                    return (SetOnuNvsScratchpadResponse)base.Response;
                }
            }
        }

        #endregion
        #region Pack, Unpack, GetByteLength
        /// <summary>
        /// Serialisation adds nothing; the byte order and length of Onu and Data are fixed by the
        /// base class.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }
        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }
        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }
        #endregion
        #region Equals
        public bool Equals(SetOnuNvsScratchpadRequest other) {
            if ((object)other == null) return false;
            return base.Equals(other);
        }
        #endregion
        #region Clone
        public SetOnuNvsScratchpadRequest Clone() {
            SetOnuNvsScratchpadRequest copy = new SetOnuNvsScratchpadRequest();
            // Onu and Data go through their own Clone methods rather than being shared with this
            // request.
            copy.Onu = this.Onu.Clone();
            copy.Data = this.Data.Clone();
            return copy;
        }
        object ICloneable.Clone() {
            return this.Clone();
        }
        #endregion

        /// <summary>
        /// Builds the get response that reports this ONU and its data; the descriptor's request
        /// converter calls it.
        /// </summary>
        public GetOnuNvsScratchpadResponse ToGetResponse() {
            var r = new GetOnuNvsScratchpadResponse();
            r.Onu = this.Onu.Clone();
            r.Data = this.Data.Clone();
            return r;
        }
    }
    #endregion
}
