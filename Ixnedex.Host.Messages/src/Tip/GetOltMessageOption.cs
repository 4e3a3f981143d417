/*
 * Defines message 690 (0x2B2), a request with no fields of its own and a response carrying a
 * MessageOptionGroup, plus the descriptor that registers the pair. Sending through an
 * OltCommunication pairs the request with a fresh response object for the connection to fill.
 * SendResult then exposes both with their concrete types. The response can be turned straight into
 * a set request, and the descriptor publishes that conversion and the reverse one to message
 * 0x2B3, so a value that was read can be written back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Every Send/TrySend overload hands olt.Send a new GetOltMessageOptionResponse to fill, which
    /// is what lets SendResult cast its Response to that type.
    /// </summary>
    public  class GetOltMessageOptionRequest : GetOltMessageOptionRequestBase, IMessageRequest, ICloneable, IEquatable<GetOltMessageOptionRequest>
    {

        public GetOltMessageOptionRequest()
        {
        }

        ushort IMessagePart.MessageID { get { return 690; } }

        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetOltMessageOptionResponse()));
        }
        /// <summary>
        /// Send differs from TrySend only in calling ThrowErrorExceptions, so errors surface as
        /// exceptions instead of staying inside the returned result.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();

            return result;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOltMessageOptionResponse(), timeout));
        }
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();

            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOltMessageOptionResponse(), timeoutMs));
        }
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();

            return result;
        }

        /// <summary>
        /// A null argument gives false; otherwise the base's comparison decides, as this type
        /// declares no fields of its own.
        /// </summary>
        public bool Equals(GetOltMessageOptionRequest other)
        {
            if (other == null) return false;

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

        /// <summary>
        /// The length comes wholly from the base, which keeps it in step with Pack, since Pack also
        /// writes only base fields.
        /// </summary>
        public override int GetByteLength()
        {
            var length = base.GetByteLength();

            return length;
        }

        /// <summary>
        /// The clone is a fresh default instance; no values are copied into it.
        /// </summary>
        public GetOltMessageOptionRequest Clone()
        {
            GetOltMessageOptionRequest clone = new GetOltMessageOptionRequest();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Returns an empty SetOltMessageOptionResponse; the descriptor's request converter uses it
        /// to map this request onto message 0x2B3.
        /// </summary>
        public SetOltMessageOptionResponse ToSetResponse()
        {
            SetOltMessageOptionResponse response = new SetOltMessageOptionResponse();
            return response;
        }

        /// <summary>
        /// Wraps the framework result and re-exposes Request and Response with this message's
        /// types; the casts rely on the objects TrySend passes to olt.Send.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
            }

            public new GetOltMessageOptionRequest Request { get { return (GetOltMessageOptionRequest)base.Request; } }

            public new GetOltMessageOptionResponse Response { get { return (GetOltMessageOptionResponse)base.Response; } }
        }
    }


    public  class GetOltMessageOptionResponse : GetOltMessageOptionResponseBase, IMessageResponse, ICloneable, IEquatable<GetOltMessageOptionResponse>
    {

        public GetOltMessageOptionResponse()
        {
        }

        /// <summary>
        /// Matches the request's ID: 690 is 0x2B2, the id the descriptor registers.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 690; } }

        public bool Equals(GetOltMessageOptionResponse other)
        {
            if (other == null) return false;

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
            int byteLength = base.GetByteLength();
            return byteLength;
        }

        /// <summary>
        /// MessageOptionGroup is the only value copied, taken through its own Clone rather than by
        /// plain assignment.
        /// </summary>
        public GetOltMessageOptionResponse Clone()
        {
            GetOltMessageOptionResponse clone = new GetOltMessageOptionResponse();
            clone.MessageOptionGroup = this.MessageOptionGroup.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Builds the matching set request from the group that was read, so a value fetched with
        /// message 690 can be sent back with 0x2B3 (691).
        /// </summary>
        public  SetOltMessageOptionRequest ToSetRequest()
        {
            SetOltMessageOptionRequest request = new SetOltMessageOptionRequest();
            request.MessageOptionGroup = this.MessageOptionGroup.Clone();
            return request;
        }
    }

    /// <summary>
    /// Registers the pair under id 0x2B2 in the OLT-management category, with an empty description
    /// string.
    /// </summary>
    class GetOltMessageOptionDescriptor : MessageDescriptor
    {
        public GetOltMessageOptionDescriptor()
            : base(typeof(GetOltMessageOptionRequest),
                typeof(GetOltMessageOptionResponse),
                0x2B2, "GetOltMessageOption",
                "Get OLT Message Option",
                "", Categories.OltManagement)
        {
        }

        /// <summary>
        /// Both converters target 0x2B3, one above this message's id: the request maps to the set
        /// response, and the response maps to the set request.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] { new MessageConverter<GetOltMessageOptionRequest, SetOltMessageOptionResponse>("Set OLT Message Option Response", 0x2B3, ToSetResponse) };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] { new MessageConverter<GetOltMessageOptionResponse, SetOltMessageOptionRequest>("Set OLT Message Option Request", 0x2B3, ToSetRequest) };

            }
        }

        static SetOltMessageOptionResponse ToSetResponse(GetOltMessageOptionRequest source)
        {
            return source.ToSetResponse();
        }

        static SetOltMessageOptionRequest ToSetRequest(GetOltMessageOptionResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// All fields and response fields are the same two descriptors, NumberOfEntries and
        /// MessageOptionGroup; no request fields are listed.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                    new GetOltMessageOption_Response_NumberOfEntriesFieldDescriptor(),
                    new GetOltMessageOption_Response_MessageOptionGroupFieldDescriptor()
                    };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOltMessageOption_Response_NumberOfEntriesFieldDescriptor(),
                new GetOltMessageOption_Response_MessageOptionGroupFieldDescriptor()
            };
        }
    }
}
