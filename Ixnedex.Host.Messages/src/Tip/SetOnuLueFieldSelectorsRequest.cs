/*
 * Defines the set request, message 156, that sends a port and a list of ONU field selectors over
 * an OltCommunication. Fields and wire layout come from the get-response base class, so Pack,
 * Unpack, GetByteLength and Equals only delegate. Each Send overload calls the matching TrySend
 * and then ThrowErrorExceptions on the result. SendResult itself checks that a successful reply
 * names the same port.
 */
namespace Ixnedex.Host.Messages.Tip {
#region Class Definition
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Ixnedex.Host.MessageFramework;
    using Utilities;
    public class SetOnuLueFieldSelectorsRequest : GetOnuLueFieldSelectorsResponseBase, IMessageRequest, IEquatable<SetOnuLueFieldSelectorsRequest> {
        #region Constructors
        public SetOnuLueFieldSelectorsRequest() { }
        /// <summary>
        /// Both overloads set Port and then append the selectors to Fields after the default
        /// constructor runs. With the params form and no selectors, Fields keeps whatever the base
        /// gave it.
        /// </summary>
        public SetOnuLueFieldSelectorsRequest(Utilities.PortLabel port,System.Collections.Generic.IEnumerable<Ixnedex.Host.Messages.Tip.Structures.OnuFieldSelector> fields) : this() {
            this.Port = port;
            this.Fields.AddRange(fields);
        }
        public SetOnuLueFieldSelectorsRequest(Utilities.PortLabel port, params Ixnedex.Host.Messages.Tip.Structures.OnuFieldSelector[] fields) : this() {
            this.Port = port;
            this.Fields.AddRange(fields);
        }
        #endregion

        #region Message Properties

        ushort IMessagePart.MessageID { get { return 156; } }
        #endregion

        #region Send Methods
        /// <summary>
        /// Each send hands the link a new response object; the overloads differ only in no timeout,
        /// a TimeSpan, or milliseconds.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt) {
            return new SendResult(olt.Send(this, new SetOnuLueFieldSelectorsResponse()));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt) {
            var r = TrySend(olt);
            r.ThrowErrorExceptions();
            return r;
        }

        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout) {
            return new SendResult(olt.Send(this, new SetOnuLueFieldSelectorsResponse(), timeout));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout) {
            var r = TrySend(olt, timeout);
            r.ThrowErrorExceptions();
            return r;
        }

        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs) {
            return new SendResult(olt.Send(this, new SetOnuLueFieldSelectorsResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs) {
            var r = TrySend(olt, timeoutMs);
            r.ThrowErrorExceptions();
            return r;
        }

        public class SendResult : OltCommunicationLib.SendMessageResponse {

            /// <summary>
            /// The port check runs in the constructor, so a mismatch throws
            /// IDFieldMismatchException out of TrySend as well as Send, before ThrowErrorExceptions
            /// is reached. For example, a request for one port answered with another port's reply
            /// throws even though the link reported success. When IsSuccess is false the ports are
            /// not compared.
            /// </summary>
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result) {
                    //Verify ID fields
                    if(IsSuccess && !this.Request.Port.Equals(this.Response.Port))
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Port value was {0}, is now {1}",this.Request.Port,this.Response.Port));

            }

            /// <summary>
            /// These hide the base properties with concrete types; the casts assume the base
            /// returns the objects TrySend passed in.
            /// </summary>
            public new SetOnuLueFieldSelectorsRequest Request {
                get {
                    return (SetOnuLueFieldSelectorsRequest)base.Request;
                }
            }

            public new SetOnuLueFieldSelectorsResponse Response {
                get {
                    return (SetOnuLueFieldSelectorsResponse)base.Response;
                }
            }
        }

        #endregion
        #region Pack, Unpack, GetByteLength
        /// <summary>
        /// The byte layout is entirely the base class's; nothing is added here.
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
        public bool Equals(SetOnuLueFieldSelectorsRequest other) {
            if ((object)other == null) return false;
            return base.Equals(other);
        }
        #endregion
        #region Clone
        public SetOnuLueFieldSelectorsRequest Clone() {
            SetOnuLueFieldSelectorsRequest copy = new SetOnuLueFieldSelectorsRequest();
            // Port and Fields are each copied through their own Clone instead of sharing
            // references with this request.
            copy.Port = this.Port.Clone();
            copy.Fields = this.Fields.Clone();
            return copy;
        }
        object ICloneable.Clone() {
            return this.Clone();
        }
        #endregion

        /// <summary>
        /// Builds the get response reporting this port and these selectors; the descriptor's
        /// request converter calls it.
        /// </summary>
        public GetOnuLueFieldSelectorsResponse ToGetResponse() {
            var r = new GetOnuLueFieldSelectorsResponse();
            r.Port = this.Port.Clone();
            r.Fields = this.Fields.Clone();
            return r;
        }
    }
    #endregion
}
