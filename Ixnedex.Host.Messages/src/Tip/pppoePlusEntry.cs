/*
 * Defines the request, response and descriptor for Set PPPoE+ Entry (for Legacy Bridging Modes),
 * message ID 0x103. The request carries an OLT link MAC address and a list of tag bytes; the
 * response carries the OLT link, which SendResult checks against the request on success. Payload
 * fields and their serialization live in Get-named base classes. The descriptor's converters copy
 * fields into the Get message (0x102) response and request.
 */
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;
using System;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request side. It adds send helpers, cloning and Get conversion, and reuses the base's Pack,
    /// Unpack, Equals and byte length unchanged.
    /// </summary>
    public class SetPppoePlusEntryForLegacyBridgingModesRequest : GetPppoePlusEntryForLegacyBridgingModesResponseBase, IMessageRequest, IEquatable<SetPppoePlusEntryForLegacyBridgingModesRequest>
    {
        public SetPppoePlusEntryForLegacyBridgingModesRequest() { }
        /// <summary>
        /// Appends the given bytes to the existing TagValue with AddRange instead of assigning the
        /// caller's collection to the property.
        /// </summary>
        public SetPppoePlusEntryForLegacyBridgingModesRequest(MacAddress oltLink, IEnumerable<byte> tagValue)
            : this()
        {
            OltLink = oltLink;
            TagValue.AddRange(tagValue);
        }
        /// <summary>
        /// The params form lets tag bytes be listed inline: (link, 0x01, 0x02) gives a TagValue of
        /// two bytes.
        /// </summary>
        public SetPppoePlusEntryForLegacyBridgingModesRequest(MacAddress oltLink, params byte[] tagValue)
            : this()
        {
            OltLink = oltLink;
            TagValue.AddRange(tagValue);
        }
        /// <summary>
        /// Explicit IMessagePart ID 0x103, which must match the ID given to the descriptor.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 0x103; }
        }
        /// <summary>
        /// Supplies an empty response for the OLT to fill. SendResult's constructor can still throw
        /// IDFieldMismatchException when a successful reply names a different OltLink.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetPppoePlusEntryForLegacyBridgingModesResponse()));
        }
        /// <summary>
        /// Throws for any error recorded in the result, via ThrowErrorExceptions; the TrySend forms
        /// leave that check to the caller.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// Overload that passes a TimeSpan limit through to OltCommunication.Send.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetPppoePlusEntryForLegacyBridgingModesResponse(), timeout));
        }
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// Same, with the limit in milliseconds.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetPppoePlusEntryForLegacyBridgingModesResponse(), timeoutMs));
        }
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// Only the null check is added here; field comparison is left to the base.
        /// </summary>
        public bool Equals(SetPppoePlusEntryForLegacyBridgingModesRequest other)
        {
            if((object)other == null)
                return false;
            return base.Equals(other);
        }
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }
        /// <summary>
        /// Calls Clone on both OltLink and TagValue and assigns the results, so the copy does not
        /// hold this request's objects.
        /// </summary>
        public SetPppoePlusEntryForLegacyBridgingModesRequest Clone()
        {
            var outValue = new SetPppoePlusEntryForLegacyBridgingModesRequest();
            outValue.OltLink = OltLink.Clone();
            outValue.TagValue = TagValue.Clone();
            return outValue;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
        /// <summary>
        /// Copies OltLink and TagValue, each cloned, into a new Get response; the descriptor's
        /// request converter calls this.
        /// </summary>
        public GetPppoePlusEntryForLegacyBridgingModesResponse ToGetResponse()
        {
            var outValue = new GetPppoePlusEntryForLegacyBridgingModesResponse();
            outValue.OltLink = OltLink.Clone();
            outValue.TagValue = TagValue.Clone();
            return outValue;
        }
        /// <summary>
        /// OltLink is the message's ID field. A successful response that reports a different link
        /// makes this constructor throw IDFieldMismatchException, with both values in the message
        /// text.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                if (IsSuccess && !Request.OltLink.Equals(Response.OltLink))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! OltLink value was {0}, is now {1}", Request.OltLink, Response.OltLink));
                }
            }
            /// <summary>
            /// Cast over the untyped base property; it throws InvalidCastException if the stored
            /// request is another type.
            /// </summary>
            public new SetPppoePlusEntryForLegacyBridgingModesRequest Request
            {
                get
                {
                    return (SetPppoePlusEntryForLegacyBridgingModesRequest)base.Request;
                }
            }
            public new SetPppoePlusEntryForLegacyBridgingModesResponse Response
            {
                get
                {
                    return (SetPppoePlusEntryForLegacyBridgingModesResponse)base.Response;
                }
            }
        }
    }
    /// <summary>
    /// Response side of 0x103. Only OltLink is cloned or converted here, and it is the value
    /// SendResult compares.
    /// </summary>
    public class SetPppoePlusEntryForLegacyBridgingModesResponse : GetPppoePlusEntryForLegacyBridgingModesRequestBase, IMessageResponse, IEquatable<SetPppoePlusEntryForLegacyBridgingModesResponse>
    {
        public SetPppoePlusEntryForLegacyBridgingModesResponse() { }
        ushort IMessagePart.MessageID
        {
            get { return 0x103; }
        }
        public bool Equals(SetPppoePlusEntryForLegacyBridgingModesResponse other)
        {
            if((object)other == null)
                return false;
            return base.Equals(other);
        }
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }
        public SetPppoePlusEntryForLegacyBridgingModesResponse Clone()
        {
            var outValue = new SetPppoePlusEntryForLegacyBridgingModesResponse();
            outValue.OltLink = OltLink.Clone();
            return outValue;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
        /// <summary>
        /// Builds a Get request (0x102) from the echoed link; the descriptor's response converter
        /// calls this.
        /// </summary>
        public GetPppoePlusEntryForLegacyBridgingModesRequest ToGetRequest()
        {
            var outValue = new GetPppoePlusEntryForLegacyBridgingModesRequest();
            outValue.OltLink = OltLink.Clone();
            return outValue;
        }
    }

    /// <summary>
    /// Registers the request and response types under ID 0x103 in the Pppoe category.
    /// </summary>
    internal class SetPppoePlusEntryForLegacyBridgingModesDescriptor : MessageDescriptor
    {
        public SetPppoePlusEntryForLegacyBridgingModesDescriptor()
            : base(typeof(SetPppoePlusEntryForLegacyBridgingModesRequest), typeof(SetPppoePlusEntryForLegacyBridgingModesResponse), 0x103, "SetPppoePlusEntryForLegacyBridgingModes", "Set PPPoE+ Entry (for Legacy Bridging Modes)", "Manage OLT PPPoE+ entries", Categories.Pppoe)
        {
        }

        /// <summary>
        /// Maps a Set request to the Get response with ID 0x102, through the request's
        /// ToGetResponse.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetPppoePlusEntryForLegacyBridgingModesRequest, GetPppoePlusEntryForLegacyBridgingModesResponse>("Get PPPoE+ Entry (for Legacy Bridging Modes) Response", 0x102, ToGetResponse),
                };
            }
        }
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetPppoePlusEntryForLegacyBridgingModesResponse, GetPppoePlusEntryForLegacyBridgingModesRequest>("Get PPPoE+ Entry (for Legacy Bridging Modes) Request", 0x102, ToGetRequest),
                };
            }
        }

        static GetPppoePlusEntryForLegacyBridgingModesResponse ToGetResponse(SetPppoePlusEntryForLegacyBridgingModesRequest source)
        {
            return source.ToGetResponse();
        }
        static GetPppoePlusEntryForLegacyBridgingModesRequest ToGetRequest(SetPppoePlusEntryForLegacyBridgingModesResponse source)
        {
            return source.ToGetRequest();
        }
        /// <summary>
        /// The tag bytes are described as a count field followed by the bytes themselves. The
        /// request lists OltLink, the count and the bytes, while the response lists only OltLink,
        /// the sole ID field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new GetPppoePlusEntryForLegacyBridgingModes_IDField_OltLinkFieldDescriptor(),
                new GetPppoePlusEntryForLegacyBridgingModes_Response_TagValueCountFieldDescriptor(),
                new GetPppoePlusEntryForLegacyBridgingModes_Response_TagValueFieldDescriptor(),
            };
        }
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new GetPppoePlusEntryForLegacyBridgingModes_IDField_OltLinkFieldDescriptor(),
            };
        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new GetPppoePlusEntryForLegacyBridgingModes_IDField_OltLinkFieldDescriptor(),
                new GetPppoePlusEntryForLegacyBridgingModes_Response_TagValueCountFieldDescriptor(),
                new GetPppoePlusEntryForLegacyBridgingModes_Response_TagValueFieldDescriptor(),
            };
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetPppoePlusEntryForLegacyBridgingModes_IDField_OltLinkFieldDescriptor(),
            };
        }
    }
}
