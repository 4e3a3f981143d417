/*
 * Defines message 0x264: a request that names a TELBEZO 2.1 ONU port, a response that returns that
 * port plus a Name byte list, and a descriptor that registers both. Sending follows the framework
 * pattern. TrySend passes the request and an empty response to OltCommunication, and the nested
 * SendResult rejects a successful reply whose TargetPort differs from the one sent. Serialization
 * and equality come from the base classes, while Clone and the To... methods copy fields into new
 * objects. The descriptor links the pair to the Set message 0x265 and describes Name as a byte
 * list bounded to 32 entries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request side of message 0x264; it adds no fields, so TargetPort from
    /// GetTelbezo21H248UserTidInformationRequestBase is its only content.
    /// </summary>
    public class GetTelbezo21H248UserTidInformationRequest : GetTelbezo21H248UserTidInformationRequestBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetTelbezo21H248UserTidInformationRequest>
    {
        public GetTelbezo21H248UserTidInformationRequest()
        {
        }

        /// <summary>
        /// TargetPort is typed as the abstract TelbezoOnuPortLabelBase, so any subclass of it may
        /// be passed in.
        /// </summary>
        public GetTelbezo21H248UserTidInformationRequest(TelbezoOnuPortLabelBase targetPort)
            : this()
        {
            TargetPort = targetPort;
        }

        /// <summary>
        /// Implemented explicitly, so the ID is reachable only through IMessagePart; the response
        /// and the descriptor also use 0x264, and all three must stay equal.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 0x264; }
        }

        /// <summary>
        /// Pairs the request with a new, empty response for the communicator to fill. Error
        /// outcomes stay inside the returned result, but an ID mismatch on success still throws
        /// from the SendResult constructor.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetTelbezo21H248UserTidInformationResponse()));
        }
        /// <summary>
        /// Wraps TrySend and then calls ThrowErrorExceptions on the result before handing it back.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// The TimeSpan and millisecond overloads repeat the same pattern and only forward the
        /// timeout to OltCommunication.Send.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetTelbezo21H248UserTidInformationResponse(), timeout));
        }
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetTelbezo21H248UserTidInformationResponse(), timeoutMs));
        }
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Typed view of SendMessageResponse for this message, so callers read Response.Name
        /// without casting.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // TargetPort is the ID field and is compared with the port label's Equals. For
                // example, a request for one ONU port answered with another port's data throws
                // IDFieldMismatchException, while unsuccessful sends are not checked.
                if (IsSuccess && !Request.TargetPort.Equals(Response.TargetPort))
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetPort value was {0}, is now {1}", Request.TargetPort, Response.TargetPort));
            }

            /// <summary>
            /// Gets the request that was sent.
            /// </summary>
            public new GetTelbezo21H248UserTidInformationRequest Request
            {
                // The cast holds when the result comes from this class's TrySend, which always
                // sends this request type.
                get { return (GetTelbezo21H248UserTidInformationRequest)base.Request; }
            }

            /// <summary>
            /// Gets the response that was received.
            /// </summary>
            public new GetTelbezo21H248UserTidInformationResponse Response
            {
                get { return (GetTelbezo21H248UserTidInformationResponse)base.Response; }
            }
        }

        /// <inheritdoc />
        public bool Equals(GetTelbezo21H248UserTidInformationRequest other)
        {
            // Null is never equal; other cases are left to the base class's equality.
            if (ReferenceEquals(null, other)) return false;

            return base.Equals(other);
        }

        /// <inheritdoc />
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // Pack, Unpack and GetByteLength only delegate, so the byte layout is defined entirely
            // by the base class.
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
        public GetTelbezo21H248UserTidInformationRequest Clone()
        {
            // Clone's result is cast back to TelbezoOnuPortLabelBase. A port label whose Clone
            // returned another type would throw InvalidCastException, and a null TargetPort throws
            // NullReferenceException.
            var toReturn = new GetTelbezo21H248UserTidInformationRequest();
            toReturn.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            return toReturn;
        }

        /// <inheritdoc />
        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Builds a Set response (0x265) holding a copy of the request's port; it has no Name,
        /// because the request carries none.
        /// </summary>
        public SetTelbezo21H248UserTidInformationResponse ToSetResponse()
        {
            var toReturn = new SetTelbezo21H248UserTidInformationResponse();
            toReturn.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            return toReturn;
        }
    }

    /// <summary>
    /// Response side of 0x264, carrying the echoed TargetPort and the Name list declared on
    /// GetTelbezo21H248UserTidInformationResponseBase.
    /// </summary>
    public class GetTelbezo21H248UserTidInformationResponse : GetTelbezo21H248UserTidInformationResponseBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetTelbezo21H248UserTidInformationResponse>
    {
        public GetTelbezo21H248UserTidInformationResponse()
        {
        }

        ushort IMessagePart.MessageID
        {
            get { return 0x264; }
        }

        /// <inheritdoc />
        public bool Equals(GetTelbezo21H248UserTidInformationResponse other)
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
        public GetTelbezo21H248UserTidInformationResponse Clone()
        {
            // Both the port and the Name list are cloned, so the copy does not hold the original's
            // references; either being null throws NullReferenceException.
            var toReturn = new GetTelbezo21H248UserTidInformationResponse();
            toReturn.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            toReturn.Name = Name.Clone();
            return toReturn;
        }

        /// <inheritdoc />
        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Turns a received response into a Set request (0x265) with cloned port and Name. Values
        /// read from one port can therefore be written back without sharing objects with the
        /// response.
        /// </summary>
        public SetTelbezo21H248UserTidInformationRequest ToSetRequest()
        {
            var toReturn = new SetTelbezo21H248UserTidInformationRequest();
            toReturn.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            toReturn.Name = Name.Clone();
            return toReturn;
        }
    }

    /// <summary>
    /// Registers message 0x264 under the Telbezo category, with its types, internal name, display
    /// name and description.
    /// </summary>
    class GetTelbezo21H248UserTidInformationDescriptor : MessageDescriptor
    {
        public GetTelbezo21H248UserTidInformationDescriptor()
            : base(typeof(GetTelbezo21H248UserTidInformationRequest),
                typeof(GetTelbezo21H248UserTidInformationResponse),
                0x264,
                "GetTelbezo21H248UserTidInformation",
                "Get TELBEZO 2.1 H248 User TID Information",
                "Get TELBEZO 2.1 H248 User TID Information",
                Categories.Telbezo)
        {
        }

        /// <summary>
        /// Yields a single converter per enumeration, from this request to the Set response with ID
        /// 0x265.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                yield return new MessageConverter<GetTelbezo21H248UserTidInformationRequest, SetTelbezo21H248UserTidInformationResponse>(
                    "Set TELBEZO 2.1 H248 User TID Information Response", 0x265, ToSetResponse);
            }
        }

        /// <summary>
        /// The response's converter targets the Set request, which needs both fields the response
        /// holds.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                yield return new MessageConverter<GetTelbezo21H248UserTidInformationResponse, SetTelbezo21H248UserTidInformationRequest>(
                    "Set TELBEZO 2.1 H248 User TID Information Request", 0x265, ToSetRequest);
            }
        }

        /// <summary>
        /// Static adapters give the converters delegates over the source message and forward to its
        /// instance methods.
        /// </summary>
        static SetTelbezo21H248UserTidInformationResponse ToSetResponse(GetTelbezo21H248UserTidInformationRequest source)
        {
            return source.ToSetResponse();
        }

        static SetTelbezo21H248UserTidInformationRequest ToSetRequest(GetTelbezo21H248UserTidInformationResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// TargetPort is listed as the ID field and Name as a response-only field; request fields
        /// omit Name, while response fields include both.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            yield return new GetTelbezo21H248UserTidInformation_IDField_TargetPortFieldDescriptor();
            yield return new GetTelbezo21H248UserTidInformation_Response_NameFieldDescriptor();
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            yield return new GetTelbezo21H248UserTidInformation_IDField_TargetPortFieldDescriptor();
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            yield return new GetTelbezo21H248UserTidInformation_IDField_TargetPortFieldDescriptor();
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            yield return new GetTelbezo21H248UserTidInformation_IDField_TargetPortFieldDescriptor();
            yield return new GetTelbezo21H248UserTidInformation_Response_NameFieldDescriptor();
        }
    }

    /// <summary>
    /// Shared by request and response: the overloads get and set TargetPort on whichever base type
    /// is passed.
    /// </summary>
    class GetTelbezo21H248UserTidInformation_IDField_TargetPortFieldDescriptor : FieldDescriptor<TelbezoOnuPortLabelBase, GetTelbezo21H248UserTidInformationRequestBase, GetTelbezo21H248UserTidInformationResponseBase>
    {
        public GetTelbezo21H248UserTidInformation_IDField_TargetPortFieldDescriptor()
            : base("TargetPort", "Target Port", "Target TELBEZO 2.1 ONU port label")
        {
        }

        /// <inheritdoc />
        public override TelbezoOnuPortLabelBase GetValue(GetTelbezo21H248UserTidInformationRequestBase parent)
        {
            return parent.TargetPort;
        }
        /// <inheritdoc />
        public override void SetValue(GetTelbezo21H248UserTidInformationRequestBase parent, TelbezoOnuPortLabelBase value)
        {
            parent.TargetPort = value;
        }
        /// <inheritdoc />
        public override TelbezoOnuPortLabelBase GetValue(GetTelbezo21H248UserTidInformationResponseBase parent)
        {
            return parent.TargetPort;
        }
        /// <inheritdoc />
        public override void SetValue(GetTelbezo21H248UserTidInformationResponseBase parent, TelbezoOnuPortLabelBase value)
        {
            parent.TargetPort = value;
        }
    }

    /// <summary>
    /// Describes the response-only Name field, which is declared as a BoundedList of bytes.
    /// </summary>
    class GetTelbezo21H248UserTidInformation_Response_NameFieldDescriptor : FieldDescriptor<BoundedList<Byte>, GetTelbezo21H248UserTidInformationResponseBase>
    {
        public GetTelbezo21H248UserTidInformation_Response_NameFieldDescriptor()
            : base("Name", "Name", "User TID Name")
        {
        }

        /// <inheritdoc />
        public override IListFieldInfo GetListInfo()
        {
            // Both list bounds passed here are 32, so the framework sees Name as exactly 32 byte
            // entries.
            return new ListFieldInfo<Byte>(32, 32);
        }

        /// <inheritdoc />
        public override BoundedList<Byte> GetValue(GetTelbezo21H248UserTidInformationResponseBase parent)
        {
            // Returns the response's own list instance, not a copy, so changes through it alter
            // the response.
            return parent.Name;
        }
        /// <inheritdoc />
        public override void SetValue(GetTelbezo21H248UserTidInformationResponseBase parent, BoundedList<Byte> value)
        {
            parent.Name = value;
        }
    }
}
