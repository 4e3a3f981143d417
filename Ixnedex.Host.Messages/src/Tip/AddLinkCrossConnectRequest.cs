/*
 * Models the add-link-cross-connect request, which pairs a target link address with a
 * cross-connected address, and sends it over an OltCommunication connection. Each TrySend overload
 * gives the connection this request and a new AddLinkCrossConnectResponse, then wraps the outcome
 * in SendResult. SendResult's constructor checks that a successful reply carries the same
 * TargetLink. Each Send overload calls the matching TrySend and then raises any error exceptions.
 * Packing, unpacking, byte length and equality come from the base class, while Clone and the two
 * conversions clone both addresses.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    public class AddLinkCrossConnectRequest : AddLinkCrossConnectRequestBase, IMessageRequest, IEquatable<AddLinkCrossConnectRequest>, ICloneable
    {
        public AddLinkCrossConnectRequest() : base()
        {
        }

        public AddLinkCrossConnectRequest(MacAddress targetLink, MacAddress crossConnected) : this()
        {
            this.TargetLink = targetLink;
            this.CrossConnected = crossConnected;
        }


        /// <summary>
        /// Reports the same ID value as AddLinkCrossConnectResponse does.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 0x001c; }
        }

        /// <summary>
        /// This non-throwing path can still throw IDFieldMismatchException, because SendResult's
        /// constructor raises it when a successful reply names a different TargetLink.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new AddLinkCrossConnectResponse()));
        }
        /// <summary>
        /// Same as TrySend, except ThrowErrorExceptions runs on the result before it is returned,
        /// so failures arrive as exceptions rather than as a result to inspect.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            var ret = this.TrySend(olt);
            ret.ThrowErrorExceptions();
            return ret;
        }

        /// <summary>
        /// The TimeSpan is handed straight to the connection's Send along with this request and a
        /// fresh response object.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new AddLinkCrossConnectResponse(), timeout));
        }
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            var ret = this.TrySend(olt, timeout);
            ret.ThrowErrorExceptions();
            return ret;
        }

        /// <summary>
        /// Takes the timeout in milliseconds instead of as a TimeSpan and is otherwise identical to
        /// the TimeSpan overload.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new AddLinkCrossConnectResponse(), timeoutMs));
        }
        public SendResult Send(OltCommunicationLib.OltCommunication olt, Int32 timeoutMs)
        {
            var ret = this.TrySend(olt, timeoutMs);
            ret.ThrowErrorExceptions();
            return ret;
        }

        /// <summary>
        /// Null gives false; any other result is decided entirely by the base class comparison,
        /// since this class adds no fields.
        /// </summary>
        public Boolean Equals(AddLinkCrossConnectRequest other)
        {
           if (other == null) return false;
return base.Equals(other);
        }

        /// <summary>
        /// This class has no fields of its own, so the wire layout, unpacking and byte length are
        /// all the base class's.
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

        /// <summary>
        /// Deep copy: both addresses are cloned, so changing a MAC on the clone leaves this request
        /// unchanged.
        /// </summary>
        public AddLinkCrossConnectRequest Clone()
        {
            var clone = new AddLinkCrossConnectRequest();
            clone.TargetLink = this.TargetLink.Clone();
            clone.CrossConnected = this.CrossConnected.Clone();

            return clone;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Builds the matching delete request from cloned copies of both addresses, so the two
        /// messages share no MacAddress instance.
        /// </summary>
        public DeleteLinkCrossConnectRequest ToDeleteRequest()
        {
            var deleteRequest = new DeleteLinkCrossConnectRequest();
            deleteRequest.TargetLink = this.TargetLink.Clone();
            deleteRequest.CrossConnected = this.CrossConnected.Clone();
            return deleteRequest;
        }
        /// <summary>
        /// Builds a GetLinkCrossConnectResponse holding cloned copies of both addresses.
        /// </summary>
        public GetLinkCrossConnectResponse ToGetResponse()
        {
            var getResponse = new GetLinkCrossConnectResponse();
            getResponse.TargetLink = this.TargetLink.Clone();
            getResponse.CrossConnected = this.CrossConnected.Clone();
            return getResponse;
        }

        /// <summary>
        /// Typed view of a send outcome that also validates the reply's TargetLink against the
        /// request's.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // The comparison runs only when IsSuccess is true. On a mismatch, the exception
                // text shows both the sent and the received TargetLink.
                if (this.IsSuccess && !this.Request.TargetLink.Equals(this.Response.TargetLink))
                {
                    throw new MessageFramework.IDFieldMismatchException(System.String.Format("ID field mismatch! TargetLink value was {0}, is now {1}", this.Request.TargetLink, this.Response.TargetLink));
                }
            }
            /// <summary>
            /// Hides the base property with a cast to the concrete request type; the cast throws
            /// InvalidCastException if the base holds another type.
            /// </summary>
            public new AddLinkCrossConnectRequest Request
            {
                get
                {
                    return (AddLinkCrossConnectRequest)(base.Request);
                }
            }
            /// <summary>
            /// Same cast pattern for the response side.
            /// </summary>
            public new AddLinkCrossConnectResponse Response
            {
                get
                {
                    return (AddLinkCrossConnectResponse)(base.Response);
                }
            }
        }
    }
}
