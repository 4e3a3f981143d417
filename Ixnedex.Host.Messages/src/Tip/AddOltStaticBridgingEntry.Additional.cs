/*
 * Defines the request and response pair for adding a static bridging entry, both sharing message
 * ID 37. The request carries Link and TargetMac, and the response carries only Link.
 * Serialization, length and equality are all handed to the base classes. Sending calls
 * OltCommunication.Send with a fresh response object to fill, and wraps the outcome in SendResult,
 * whose constructor rejects a successful reply whose Link differs from the one sent. Each class
 * can also turn itself into the matching delete message by cloning its fields.
 */
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request half of the pair. The TrySend overloads return a result without throwing on a
    /// recorded error. The Send overloads call ThrowErrorExceptions on that same result.
    /// </summary>
    public class AddOltStaticBridgingEntryRequest
        : Ixnedex.Host.Messages.Tip.AddOltStaticBridgingEntryRequestBase, IMessageRequest, System.ICloneable, System.IEquatable<AddOltStaticBridgingEntryRequest>
    {
        public AddOltStaticBridgingEntryRequest() : base() { }

        /// <summary>
        /// Sets both fields through their properties after the base constructor has run.
        /// </summary>
        public AddOltStaticBridgingEntryRequest(MacAddress link, MacAddress targetMac)
            : this()
        {
            Link = link;
            TargetMac = targetMac;
        }

        #region IMessageRequest Members

        /// <summary>
        /// Must stay equal to the response's MessageID and to the ID given in
        /// AddOltStaticBridgingEntryDescriptor, which are all 37.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 37; }
        }

        /// <summary>
        /// A new empty response is handed to Send on each call so it can be filled from the reply.
        /// Wrapping the outcome in SendResult runs the Link check, so even TrySend can throw
        /// IDFieldMismatchException.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new AddOltStaticBridgingEntryResponse()));
        }

        /// <summary>
        /// Same as TrySend, then turns any error recorded in the result into an exception before
        /// returning it.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            var ret = TrySend(olt);
            ret.ThrowErrorExceptions();

            return ret;
        }

        /// <summary>
        /// Overload that passes a TimeSpan timeout through to OltCommunication.Send.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, System.TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new AddOltStaticBridgingEntryResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, System.TimeSpan timeout)
        {
            var ret = TrySend(olt, timeout);
            ret.ThrowErrorExceptions();

            return ret;
        }

        /// <summary>
        /// Overload that takes the timeout in milliseconds.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new AddOltStaticBridgingEntryResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var ret = TrySend(olt, timeoutMs);
            ret.ThrowErrorExceptions();

            return ret;
        }

        #endregion

        #region IEquatable<AddOltStaticBridgingEntryRequest> Members

        /// <summary>
        /// A null argument gives false; otherwise the field comparison is left to the base class.
        /// </summary>
        public bool Equals(AddOltStaticBridgingEntryRequest other)
        {
            if (other == null) return false;
            return base.Equals(other);
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// Adds nothing to the base layout, so the packed bytes are exactly what the base writes.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        #endregion

        #region IHasByteLength Members

        public override int GetByteLength()
        {
            int ret = base.GetByteLength();
            return ret;
        }

        #endregion

        #region ICloneable<AddOltStaticBridgingEntryRequest> Members

        /// <summary>
        /// Deep copy: each MacAddress is cloned, so the copy shares no address objects with this
        /// request.
        /// </summary>
        public new AddOltStaticBridgingEntryRequest Clone()
        {
            var ret = new AddOltStaticBridgingEntryRequest();

            ret.Link = Link.Clone();
            ret.TargetMac = TargetMac.Clone();

            return ret;
        }

        object System.ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #region Response converters

        /// <summary>
        /// Builds the delete request for the same entry from cloned Link and TargetMac. The
        /// descriptor's request converter calls this.
        /// </summary>
        public DeleteOltStaticBridgingEntryRequest ToDeleteRequest()
        {
            var ret = new DeleteOltStaticBridgingEntryRequest();

            ret.Link = Link.Clone();
            ret.TargetMac = TargetMac.Clone();

            return ret;
        }

        #endregion

        #region SendResult class

        /// <summary>
        /// Hides the base SendResult so that Request and Response come back as the add message
        /// types.
        /// </summary>
        public new class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Skipped when the send failed. On success, the Link echoed in the reply must
                // equal the Link sent. For example, a request for link A answered with link B
                // throws IDFieldMismatchException with both values in the message.
                if (IsSuccess && !Request.Link.Equals(Response.Link))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Link value was {0}, is now {1}",
                        Request.Link,
                        Response.Link));
                }
            }

            /// <summary>
            /// The cast holds because this constructor is internal and is reached here only from
            /// this request's TrySend overloads.
            /// </summary>
            public new AddOltStaticBridgingEntryRequest Request
            {
                get { return (AddOltStaticBridgingEntryRequest)base.Request; }
            }

            public new AddOltStaticBridgingEntryResponse Response
            {
                get { return (AddOltStaticBridgingEntryResponse)base.Response; }
            }
        }

        #endregion
    }

    /// <summary>
    /// Reply to the add request. Its only field, Link, is what SendResult compares against the
    /// request.
    /// </summary>
    public class AddOltStaticBridgingEntryResponse
        : Ixnedex.Host.Messages.Tip.AddOltStaticBridgingEntryResponseBase, IMessageResponse, System.ICloneable, System.IEquatable<AddOltStaticBridgingEntryResponse>
    {
        public AddOltStaticBridgingEntryResponse() : base() { }

        #region IMessageResponse Members

        ushort IMessagePart.MessageID
        {
            get { return 37; }
        }

        #endregion

        #region IEquatable<AddOltStaticBridgingEntryResponse> Members

        public bool Equals(AddOltStaticBridgingEntryResponse other)
        {
            if (other == null) return false;
            return base.Equals(other);
        }

        #endregion

        #region IPackable Members

        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        #endregion

        #region IHasByteLength Members

        public override int GetByteLength()
        {
            int ret = base.GetByteLength();
            return ret;
        }

        #endregion

        #region ICloneable<AddOltStaticBridgingEntryResponse> Members

        /// <summary>
        /// Copies Link, the one field this response carries.
        /// </summary>
        public new AddOltStaticBridgingEntryResponse Clone()
        {
            var ret = new AddOltStaticBridgingEntryResponse();

            ret.Link = Link.Clone();

            return ret;
        }

        object System.ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #region Response converters

        /// <summary>
        /// Builds the matching delete response with a cloned Link. The descriptor's response
        /// converter calls this.
        /// </summary>
        public DeleteOltStaticBridgingEntryResponse ToDeleteResponse()
        {
            var ret = new DeleteOltStaticBridgingEntryResponse();

            ret.Link = Link.Clone();

            return ret;
        }

        #endregion
    }
}
