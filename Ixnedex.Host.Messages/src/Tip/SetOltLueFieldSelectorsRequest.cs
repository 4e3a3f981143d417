/*
 * Defines the set request that carries a list of OLT field selectors as message 460 and sends it
 * over an OltCommunication. Its fields, wire format and equality all come from the get-response
 * base class it inherits, so the overrides here only delegate. Each Send overload calls the
 * matching TrySend, which wraps the link's result in a typed SendResult, and then calls
 * ThrowErrorExceptions on it.
 */
namespace Ixnedex.Host.Messages.Tip {
#region Class Definition
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Ixnedex.Host.MessageFramework;
    using Utilities;
    public class SetOltLueFieldSelectorsRequest : GetOltLueFieldSelectorsResponseBase, IMessageRequest, IEquatable<SetOltLueFieldSelectorsRequest> {
        #region Constructors
        public SetOltLueFieldSelectorsRequest() { }
        /// <summary>
        /// Both overloads run the default constructor first and then append the given selectors to
        /// Fields. Calling the params form with no selectors leaves Fields as the base class set it
        /// up.
        /// </summary>
        public SetOltLueFieldSelectorsRequest(System.Collections.Generic.IEnumerable<Ixnedex.Host.Messages.Tip.Structures.OltFieldSelector> fields) : this() {
            this.Fields.AddRange(fields);
        }
        public SetOltLueFieldSelectorsRequest(params Ixnedex.Host.Messages.Tip.Structures.OltFieldSelector[] fields) : this() {
            this.Fields.AddRange(fields);
        }
        #endregion

        #region Message Properties

        ushort IMessagePart.MessageID { get { return 460; } }
        #endregion

        #region Send Methods
        /// <summary>
        /// A fresh response object is handed to the link with each send; the timeout overloads
        /// differ only in passing a TimeSpan or a millisecond count.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt) {
            return new SendResult(olt.Send(this, new SetOltLueFieldSelectorsResponse()));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt) {
            var r = TrySend(olt);
            r.ThrowErrorExceptions();
            return r;
        }

        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout) {
            return new SendResult(olt.Send(this, new SetOltLueFieldSelectorsResponse(), timeout));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout) {
            var r = TrySend(olt, timeout);
            r.ThrowErrorExceptions();
            return r;
        }

        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs) {
            return new SendResult(olt.Send(this, new SetOltLueFieldSelectorsResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs) {
            var r = TrySend(olt, timeoutMs);
            r.ThrowErrorExceptions();
            return r;
        }

        /// <summary>
        /// Wraps the link's result and re-exposes Request and Response with their concrete types.
        /// The casts assume the base result returns the objects TrySend passed in.
        /// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse {

            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result) {
            }

            public new SetOltLueFieldSelectorsRequest Request {
                get {
                    return (SetOltLueFieldSelectorsRequest)base.Request;
                }
            }

            public new SetOltLueFieldSelectorsResponse Response {
                get {
                    return (SetOltLueFieldSelectorsResponse)base.Response;
                }
            }
        }

        #endregion
        #region Pack, Unpack, GetByteLength
        /// <summary>
        /// Packing, unpacking and length all defer to the base class, so the byte layout is exactly
        /// the get response's.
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
        public bool Equals(SetOltLueFieldSelectorsRequest other) {
            // The cast to object keeps the null test from going through any overloaded equality
            // operator.
            if ((object)other == null) return false;
            return base.Equals(other);
        }
        #endregion
        #region Clone
        public SetOltLueFieldSelectorsRequest Clone() {
            SetOltLueFieldSelectorsRequest copy = new SetOltLueFieldSelectorsRequest();
            // Fields is copied through its own Clone instead of sharing the reference with this
            // request.
            copy.Fields = this.Fields.Clone();
            return copy;
        }
        object ICloneable.Clone() {
            return this.Clone();
        }
        #endregion

        /// <summary>
        /// Produces the get response that reports the selectors this request sets; the descriptor's
        /// request converter calls it.
        /// </summary>
        public GetOltLueFieldSelectorsResponse ToGetResponse() {
            var r = new GetOltLueFieldSelectorsResponse();
            r.Fields = this.Fields.Clone();
            return r;
        }
    }
    #endregion
}
