/*
 * Defines message 29, a request and response pair for deleting a link cross connect, plus the
 * descriptor that registers the pair with the message framework. The request carries a TargetLink
 * and a CrossConnected MAC address, and the response echoes only TargetLink. Both types inherit
 * their wire layout from the add-message base classes, so Pack, Unpack and GetByteLength defer to
 * those classes. Sending passes the request and a new response object to OltCommunication, and the
 * SendResult wrapper checks that a successful reply names the same TargetLink. The descriptor
 * lists field metadata and converters that turn these objects into add (28) and get (63) messages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    #region Request
    /// <summary>
    /// Delete Link Cross Connect
    /// </summary>
    public class DeleteLinkCrossConnectRequest : AddLinkCrossConnectRequestBase, IMessageRequest, ICloneable, IEquatable<DeleteLinkCrossConnectRequest>
    {
        public DeleteLinkCrossConnectRequest()
        { }

        /// <summary>
        /// Chains to the parameterless constructor, then assigns the given addresses directly
        /// without cloning them.
        /// </summary>
        public DeleteLinkCrossConnectRequest(MacAddress targetLink, MacAddress crossConnected )
            : this()
        {
            TargetLink = targetLink;
            CrossConnected = crossConnected;
        }

        /// <summary>
        /// Explicit framework message ID. The value 29 must match the response's MessageID and the
        /// ID passed to DeleteLinkCrossConnectDescriptor so that the pair and its descriptor agree.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 29; }
        }

        /// <summary>
        /// Passes this request and a new DeleteLinkCrossConnectResponse to OltCommunication.Send
        /// and wraps the outcome in SendResult without calling ThrowErrorExceptions. The SendResult
        /// constructor can still throw IDFieldMismatchException when a successful reply carries a
        /// different TargetLink.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new DeleteLinkCrossConnectResponse()));
        }

        /// <summary>
        /// Differs from TrySend only by calling ThrowErrorExceptions on the result before returning
        /// it. Each timeout overload below follows the same TrySend/Send pairing.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// Hands the TimeSpan to OltCommunication.Send unchanged; the int overload below passes its
        /// timeoutMs value through the same way.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new DeleteLinkCrossConnectResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new DeleteLinkCrossConnectResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Typed view of the framework's send result. The constructor runs the ID check only when
        /// IsSuccess is true, so a failed send never triggers it. On success, a reply that differs
        /// raises IDFieldMismatchException with both values in the text. For example, if
        /// 00:11:22:33:44:55 was requested and 00:11:22:33:44:66 came back, it throws.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                if (IsSuccess && !Request.TargetLink.Equals(Response.TargetLink))
                    throw new IDFieldMismatchException(
                        String.Format(
                            "ID field mismatch! TargetLink value was {0}, is now {1}",
                            Request.TargetLink,
                            Response.TargetLink
                            )
                        );
            }

            /// <summary>
            /// Hides the base Request with a cast to the concrete type. The cast holds when the
            /// result was built by this class's TrySend methods, which pass this request.
            /// </summary>
            public new DeleteLinkCrossConnectRequest Request
            {
                get { return (DeleteLinkCrossConnectRequest)base.Request; }
            }

            public new DeleteLinkCrossConnectResponse Response
            {
                get { return (DeleteLinkCrossConnectResponse)base.Response; }
            }
        }

        /// <summary>
        /// Casting to Object makes the null test a plain reference comparison that bypasses any ==
        /// overload. A null argument returns false; otherwise the base class's Equals decides.
        /// </summary>
        public bool Equals(DeleteLinkCrossConnectRequest other)
        {
            if ((Object) other == null) return false;
            return base.Equals( other );
        }

        /// <summary>
        /// Pack, Unpack and GetByteLength add nothing to the base, so this message's bytes and
        /// length are exactly those of the add-request base layout.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack( writer );
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack( reader );
        }

        public override int GetByteLength()
        {
            var options = base.GetByteLength();
            return options;
        }

        /// <summary>
        /// Builds a new request from Clone() on each address. A null TargetLink or CrossConnected
        /// throws NullReferenceException here.
        /// </summary>
        public DeleteLinkCrossConnectRequest Clone()
        {
            var clone = new DeleteLinkCrossConnectRequest();
            clone.TargetLink = TargetLink.Clone();
            clone.CrossConnected = CrossConnected.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Convert this request into a AddLinkCrossConnect request.
        /// </summary>
        /// <returns>New AddLinkCrossConnect request with all fields filled in.</returns>
        public AddLinkCrossConnectRequest ToAddRequest()
        {
            // Copies both addresses through Clone(), so the add request names the same target and
            // cross-connected link. The descriptor's converter to message 28 calls this.
            var request = new AddLinkCrossConnectRequest();
            request.TargetLink = TargetLink.Clone();
            request.CrossConnected = CrossConnected.Clone();
            return request;
        }

        /// <summary>
        /// Convert this request into a GetLinkCrossConnect response.
        /// </summary>
        /// <returns>New GetLinkCrossConnect response with all fields filled in.</returns>
        public GetLinkCrossConnectResponse ToGetResponse()
        {
            // The get response (message 63) receives both addresses, the same pair this request
            // carries.
            var response = new GetLinkCrossConnectResponse();
            response.TargetLink = TargetLink.Clone();
            response.CrossConnected = CrossConnected.Clone();
            return response;
        }

    }
    #endregion

    #region Response
    /// <summary>
    /// Confirm the delete of Link Cross Connect.
    /// </summary>
    public class DeleteLinkCrossConnectResponse : AddLinkCrossConnectResponseBase, IMessageResponse, ICloneable, IEquatable<DeleteLinkCrossConnectResponse>
    {
        public DeleteLinkCrossConnectResponse()
        { }

        /// <summary>
        /// Shares ID 29 with the request, so the framework can pair the two.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 29; }
        }

        public bool Equals(DeleteLinkCrossConnectResponse other)
        {
            if ((Object) other == null) return false;
            return base.Equals( other );
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack( writer );
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack( reader );
        }

        public override int GetByteLength()
        {
            var options = base.GetByteLength();
            return options;
        }

        /// <summary>
        /// Copies only TargetLink, the single field the descriptor lists for the response.
        /// </summary>
        public DeleteLinkCrossConnectResponse Clone()
        {
            var clone = new DeleteLinkCrossConnectResponse();
            clone.TargetLink = TargetLink.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Convert this response into a AddLinkCrossConnect response.
        /// </summary>
        /// <returns>New AddLinkCrossConnect response with all fields filled in.</returns>
        public AddLinkCrossConnectResponse ToAddResponse()
        {
            // The add response (28) is keyed by TargetLink alone, like this reply.
            var response = new AddLinkCrossConnectResponse();
            response.TargetLink = TargetLink.Clone();
            return response;
        }

        /// <summary>
        /// Convert this response into a GetLinkCrossConnect request.
        /// </summary>
        /// <returns>New GetLinkCrossConnect request with all fields filled in.</returns>
        public GetLinkCrossConnectRequest ToGetRequest()
        {
            // Turns a delete reply into a get request (63) for the same link, keyed by TargetLink
            // only.
            var request = new GetLinkCrossConnectRequest();
            request.TargetLink = TargetLink.Clone();
            return request;
        }
    }
    #endregion

    #region Descriptor class
    internal class DeleteLinkCrossConnectDescriptor : MessageDescriptor
    {
        public DeleteLinkCrossConnectDescriptor()
            : base(
                    typeof(DeleteLinkCrossConnectRequest),
                    typeof(DeleteLinkCrossConnectResponse),
                    29,
                    "DeleteLinkCrossConnect",
                    "Delete Link Cross Connect",
                    "Add delete cross connect",
                    Categories.Classification
                    )
        { }

        /// <summary>
        /// Each read builds a new array. Each entry names the target message, its ID (28 for add,
        /// 63 for get) and a static adapter below.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<
                        DeleteLinkCrossConnectRequest,
                        AddLinkCrossConnectRequest>(
                            "Add Link Cross Connect Request",
                            28,
                            ToAddRequest
                            ),
                    new MessageConverter<
                        DeleteLinkCrossConnectRequest,
                        GetLinkCrossConnectResponse>(
                            "Get Link Cross Connect Response",
                            63,
                            ToGetResponse
                            ),
                };
            }
        }

        /// <summary>
        /// Mirrors the request converters: a reply converts to an add response or to a get request,
        /// both filled from TargetLink.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<
                        DeleteLinkCrossConnectResponse,
                        AddLinkCrossConnectResponse>(
                            "Add Link Cross Connect Response",
                            28,
                            ToAddResponse
                            ),
                    new MessageConverter<
                        DeleteLinkCrossConnectResponse,
                        GetLinkCrossConnectRequest>(
                            "Get Link Cross Connect Request",
                            63,
                            ToGetRequest
                            ),
                };
            }
        }

        /// <summary>
        /// Static adapters give each converter a function from source to target. Each adapter only
        /// forwards to the instance method of the same name.
        /// </summary>
        private static AddLinkCrossConnectRequest ToAddRequest(DeleteLinkCrossConnectRequest source)
        {
           return source.ToAddRequest();
        }

        private static GetLinkCrossConnectResponse ToGetResponse(DeleteLinkCrossConnectRequest source)
        {
           return source.ToGetResponse();
        }

        private static AddLinkCrossConnectResponse ToAddResponse(DeleteLinkCrossConnectResponse source)
        {
           return source.ToAddResponse();
        }

        private static GetLinkCrossConnectRequest ToGetRequest(DeleteLinkCrossConnectResponse source)
        {
           return source.ToGetRequest();
        }

        /// <summary>
        /// Reuses the add message's field descriptors, since delete shares its layout. TargetLink
        /// is the ID field and CrossConnected is a request field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new AddLinkCrossConnect_IDField_TargetLinkFieldDescriptor(),
                new AddLinkCrossConnect_Request_CrossConnectedFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new AddLinkCrossConnect_IDField_TargetLinkFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new AddLinkCrossConnect_IDField_TargetLinkFieldDescriptor(),
                new AddLinkCrossConnect_Request_CrossConnectedFieldDescriptor(),
            };
        }

        /// <summary>
        /// Only TargetLink is listed, matching what DeleteLinkCrossConnectResponse.Clone and its
        /// conversions copy.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new AddLinkCrossConnect_IDField_TargetLinkFieldDescriptor(),
            };
        }
    }
    #endregion
}
