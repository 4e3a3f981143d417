/*
 * Defines message 0x287: a request that sends one OLT EPON port, a response that carries that port
 * plus a LinkLlidList, and a descriptor that registers both with the message framework. A caller
 * builds a request with the port and then calls Send or TrySend. These hand the request to
 * OltCommunication together with an empty response object for it to fill. The result wrapper then
 * checks that the port echoed back matches the one sent. Packing, length and equality are left to
 * the base classes, while Clone and the To... methods copy fields into new objects, which the
 * descriptor exposes as converters to the Add (0x288) and Delete (0x289) messages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request side of message 0x287; it adds no fields of its own, so OltEponPort from
    /// GetAssignedLinkLlidRequestBase is its only content.
    /// </summary>
    public class GetAssignedLinkLlidRequest : GetAssignedLinkLlidRequestBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetAssignedLinkLlidRequest>
    {
        public GetAssignedLinkLlidRequest()
        {
        }

        /// <summary>
        /// Sets the single ID field, so the request is ready to send without further setup.
        /// </summary>
        public GetAssignedLinkLlidRequest(PortLabel oltEponPort)
            : this()
        {
            OltEponPort = oltEponPort;
        }

        /// <summary>
        /// Implemented explicitly, so the ID is visible only through IMessagePart; the response and
        /// the descriptor also use 0x287, and all three must stay equal.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 0x287; }
        }

        /// <summary>
        /// Pairs this request with a fresh, empty response for the communicator to fill. Errors are
        /// returned inside the result rather than thrown, but the SendResult constructor can still
        /// throw IDFieldMismatchException.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetAssignedLinkLlidResponse()));
        }
        /// <summary>
        /// Same as TrySend, then calls ThrowErrorExceptions on the result before returning it.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// The timeout overloads follow the same TrySend/Send pattern and pass the TimeSpan or
        /// millisecond value straight to OltCommunication.Send.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetAssignedLinkLlidResponse(), timeout));
        }
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetAssignedLinkLlidResponse(), timeoutMs));
        }
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Typed wrapper over SendMessageResponse that exposes Request and Response as this
        /// message's concrete classes.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // OltEponPort is the ID field, so a successful reply must echo it; a reply for a
                // different port throws here, even from TrySend. Failed sends skip the check.
                if (IsSuccess && !Request.OltEponPort.Equals(Response.OltEponPort))
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! OltEponPort value was {0}, is now {1}", Request.OltEponPort, Response.OltEponPort));
            }

            /// <summary>
            /// Gets the request that was sent.
            /// </summary>
            public new GetAssignedLinkLlidRequest Request
            {
                // The casts assume the wrapped result came from this class's TrySend, which always
                // pairs this request type with GetAssignedLinkLlidResponse.
                get { return (GetAssignedLinkLlidRequest)base.Request; }
            }

            /// <summary>
            /// Gets the response that was received.
            /// </summary>
            public new GetAssignedLinkLlidResponse Response
            {
                get { return (GetAssignedLinkLlidResponse)base.Response; }
            }
        }

        /// <inheritdoc />
        public bool Equals(GetAssignedLinkLlidRequest other)
        {
            // A null argument is unequal; every other comparison is delegated to the base class.
            if (ReferenceEquals(null, other)) return false;

            return base.Equals(other);
        }

        /// <inheritdoc />
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // No fields exist at this level, so the wire layout, read order and byte length are
            // exactly those of the base class.
            base.Pack(writer);
        }

        /// <inheritdoc />
        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <inheritdoc />
        public override int GetByteLength()
        {
            var length = base.GetByteLength();
            return length;
        }

        /// <inheritdoc />
        public GetAssignedLinkLlidRequest Clone()
        {
            // Clones the port instead of sharing the reference; a null OltEponPort throws
            // NullReferenceException here.
            var toReturn = new GetAssignedLinkLlidRequest();
            toReturn.OltEponPort = OltEponPort.Clone();
            return toReturn;
        }

        /// <inheritdoc />
        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Builds an Add response (0x288) holding a copy of this request's port; the descriptor's
        /// request converters reach it through a static adapter.
        /// </summary>
        public AddAssignedLinkLlidResponse ToAddResponse()
        {
            var toReturn = new AddAssignedLinkLlidResponse();
            toReturn.OltEponPort = OltEponPort.Clone();
            return toReturn;
        }

        /// <summary>
        /// Same as ToAddResponse, but targets the Delete response (0x289).
        /// </summary>
        public DeleteAssignedLinkLlidResponse ToDeleteResponse()
        {
            var toReturn = new DeleteAssignedLinkLlidResponse();
            toReturn.OltEponPort = OltEponPort.Clone();
            return toReturn;
        }
    }

    /// <summary>
    /// Response side of 0x287; it carries the echoed OltEponPort and the LinkLlidList, both of
    /// which are declared on GetAssignedLinkLlidResponseBase.
    /// </summary>
    public class GetAssignedLinkLlidResponse : GetAssignedLinkLlidResponseBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetAssignedLinkLlidResponse>
    {
        public GetAssignedLinkLlidResponse()
        {
        }

        ushort IMessagePart.MessageID
        {
            get { return 0x287; }
        }

        /// <inheritdoc />
        public bool Equals(GetAssignedLinkLlidResponse other)
        {
            if (ReferenceEquals(null, other)) return false;

            return base.Equals(other);
        }

        /// <inheritdoc />
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <inheritdoc />
        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <inheritdoc />
        public override int GetByteLength()
        {
            var length = base.GetByteLength();
            return length;
        }

        /// <inheritdoc />
        public GetAssignedLinkLlidResponse Clone()
        {
            // Clones both fields rather than copying references; a null port or list throws
            // NullReferenceException.
            var toReturn = new GetAssignedLinkLlidResponse();
            toReturn.OltEponPort = OltEponPort.Clone();
            toReturn.LinkLlidList = LinkLlidList.Clone();
            return toReturn;
        }

        /// <inheritdoc />
        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Turns a received response into an Add request (0x288) for the same port and list; both
        /// are cloned, so later edits to the request leave this response untouched.
        /// </summary>
        public AddAssignedLinkLlidRequest ToAddRequest()
        {
            var toReturn = new AddAssignedLinkLlidRequest();
            toReturn.OltEponPort = OltEponPort.Clone();
            toReturn.LinkLlidList = LinkLlidList.Clone();
            return toReturn;
        }

        public DeleteAssignedLinkLlidRequest ToDeleteRequest()
        {
            var toReturn = new DeleteAssignedLinkLlidRequest();
            toReturn.OltEponPort = OltEponPort.Clone();
            toReturn.LinkLlidList = LinkLlidList.Clone();
            return toReturn;
        }
    }

    /// <summary>
    /// Registers message 0x287 under the OltManagement category, with its request and response
    /// types, internal name, display name and an empty description.
    /// </summary>
    class GetAssignedLinkLlidDescriptor : MessageDescriptor
    {
        public GetAssignedLinkLlidDescriptor()
            : base(typeof(GetAssignedLinkLlidRequest),
                typeof(GetAssignedLinkLlidResponse),
                0x287,
                "GetAssignedLinkLlid",
                "Get Assigned Link LLID",
                "",
                Categories.OltManagement)
        {
        }

        /// <summary>
        /// Each enumeration creates new converter objects. The second argument is the target
        /// message's ID, and the last is the static adapter that performs the conversion.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                yield return new MessageConverter<GetAssignedLinkLlidRequest, AddAssignedLinkLlidResponse>(
                    "Add Assigned Link LLID Response", 0x288, ToAddResponse);
                yield return new MessageConverter<GetAssignedLinkLlidRequest, DeleteAssignedLinkLlidResponse>(
                    "Delete Assigned Link LLID Response", 0x289, ToDeleteResponse);
            }
        }

        /// <summary>
        /// Response converters map the response, which holds both port and list, onto the Add and
        /// Delete requests.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                yield return new MessageConverter<GetAssignedLinkLlidResponse, AddAssignedLinkLlidRequest>(
                    "Add Assigned Link LLID Request", 0x288, ToAddRequest);
                yield return new MessageConverter<GetAssignedLinkLlidResponse, DeleteAssignedLinkLlidRequest>(
                    "Delete Assigned Link LLID Request", 0x289, ToDeleteRequest);
            }
        }

        /// <summary>
        /// The static adapters give the converters delegates that take the source message as a
        /// parameter and forward to its instance method.
        /// </summary>
        static AddAssignedLinkLlidResponse ToAddResponse(GetAssignedLinkLlidRequest source)
        {
            return source.ToAddResponse();
        }

        static DeleteAssignedLinkLlidResponse ToDeleteResponse(GetAssignedLinkLlidRequest source)
        {
            return source.ToDeleteResponse();
        }

        static AddAssignedLinkLlidRequest ToAddRequest(GetAssignedLinkLlidResponse source)
        {
            return source.ToAddRequest();
        }

        static DeleteAssignedLinkLlidRequest ToDeleteRequest(GetAssignedLinkLlidResponse source)
        {
            return source.ToDeleteRequest();
        }

        /// <summary>
        /// Lists every field once: the port ID field first, then the response-only LinkLlidList.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            yield return new GetAssignedLinkLlid_IDField_OltEponPortFieldDescriptor();
            yield return new GetAssignedLinkLlid_Response_LinkLlidListFieldDescriptor();
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            yield return new GetAssignedLinkLlid_IDField_OltEponPortFieldDescriptor();
        }

        /// <summary>
        /// The request carries only the ID field, while GetResponseFields repeats that field before
        /// the list.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            yield return new GetAssignedLinkLlid_IDField_OltEponPortFieldDescriptor();
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            yield return new GetAssignedLinkLlid_IDField_OltEponPortFieldDescriptor();
            yield return new GetAssignedLinkLlid_Response_LinkLlidListFieldDescriptor();
        }
    }

    /// <summary>
    /// One descriptor serves both directions: its overloads read and write OltEponPort on either
    /// the request base or the response base.
    /// </summary>
    class GetAssignedLinkLlid_IDField_OltEponPortFieldDescriptor : FieldDescriptor<PortLabel, GetAssignedLinkLlidRequestBase, GetAssignedLinkLlidResponseBase>
    {
        public GetAssignedLinkLlid_IDField_OltEponPortFieldDescriptor()
            : base("OltEponPort", "Olt Epon Port", "")
        {
        }

        /// <inheritdoc />
        public override PortLabel GetValue(GetAssignedLinkLlidRequestBase parent)
        {
            return parent.OltEponPort;
        }
        /// <inheritdoc />
        public override void SetValue(GetAssignedLinkLlidRequestBase parent, PortLabel value)
        {
            parent.OltEponPort = value;
        }
        /// <inheritdoc />
        public override PortLabel GetValue(GetAssignedLinkLlidResponseBase parent)
        {
            return parent.OltEponPort;
        }
        /// <inheritdoc />
        public override void SetValue(GetAssignedLinkLlidResponseBase parent, PortLabel value)
        {
            parent.OltEponPort = value;
        }
    }
}
