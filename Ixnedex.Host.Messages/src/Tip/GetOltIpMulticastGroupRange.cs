/*
 * Defines the request and response for message 456: the request carries only DomainId, and the
 * response adds an Entries list. Each TrySend overload sends the request with a new response
 * object through OltCommunication and wraps the outcome in SendResult, which on success checks
 * that the response repeats the request's DomainId. Each Send overload calls the matching TrySend
 * and then throws any error exceptions. The descriptor registers both types under 456, exposes the
 * DomainId, EntriesCount and Entries field descriptors, and offers converters that turn a request
 * or response into the matching Add or Delete message.
 */
using System;
using System.IO;
using System.Collections.Generic;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Adds no wire fields to its base; this class contributes the message ID, the send methods and
    /// the conversions.
    /// </summary>
    public class GetOltIPMulticastGroupRangeRequest : GetOltIPMulticastGroupRangeRequestBase, IMessageRequest, ICloneable, IEquatable<GetOltIPMulticastGroupRangeRequest>
    {
        public GetOltIPMulticastGroupRangeRequest()
        {
        }
        public GetOltIPMulticastGroupRangeRequest(ushort domainId) : this()
        {
            this.DomainId = domainId;
        }
        /// <summary>
        /// The same 456 appears on the response and in the descriptor below.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 456; } }
        public SendResult TrySend(OltCommunication olt)
        {
            // The SendResult constructor can itself throw IDFieldMismatchException, so even
            // TrySend may throw.
            return new SendResult(olt.Send(this, new GetOltIPMulticastGroupRangeResponse()));
        }
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = this.TrySend(olt);
            // The result is returned only if ThrowErrorExceptions does not throw; callers who need
            // to inspect a failure should use TrySend.
            result.ThrowErrorExceptions();
            return result;
        }
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOltIPMulticastGroupRangeResponse(), timeout));
        }
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>
        /// Same as the TimeSpan overload, with the timeout given in milliseconds, e.g. 2000 instead
        /// of TimeSpan.FromSeconds(2).
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOltIPMulticastGroupRangeResponse(), timeoutMs));
        }
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        public bool Equals(GetOltIPMulticastGroupRangeRequest other)
        {
            if (ReferenceEquals(other, null)) { return false; }
            // There are no fields of its own, so equality rests entirely on the base comparison.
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
            // The length is the base's, matching Pack, which adds nothing.
            int len = base.GetByteLength();
            return len;
        }
        public GetOltIPMulticastGroupRangeRequest Clone()
        {
            // Only DomainId is copied because it is the request's only field; PropertyChanged
            // subscribers of this instance are not carried over to the clone.
            GetOltIPMulticastGroupRangeRequest clone = new GetOltIPMulticastGroupRangeRequest();
            clone.DomainId = this.DomainId;
            return clone;
        }
        object ICloneable.Clone() { return this.Clone(); }
        public AddOltIPMulticastGroupRangeResponse ToAddResponse()
        {
            // Builds an Add response with the same DomainId; the descriptor's request converters
            // use it.
            AddOltIPMulticastGroupRangeResponse converted = new AddOltIPMulticastGroupRangeResponse();
            converted.DomainId = this.DomainId;
            return converted;
        }
        public DeleteOltIPMulticastGroupRangeResponse ToDeleteResponse()
        {
            DeleteOltIPMulticastGroupRangeResponse converted = new DeleteOltIPMulticastGroupRangeResponse();
            converted.DomainId = this.DomainId;
            return converted;
        }
        /// <summary>
        /// Typed wrapper over the generic send result. In this file only the TrySend overloads
        /// build it, so the casts in Request and Response below match the types those overloads
        /// send.
        /// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // The DomainId check runs only on success. For example, a request for domain 5
                // answered with domain 7 throws, and the message reports 5 and then 7.
                if (this.IsSuccess)
                {
                    if (!this.Request.DomainId.Equals(this.Response.DomainId))
                    {
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! DomainId value was {0}, is now {1}", Request.DomainId, Response.DomainId));
                    }
                }
            }
            public new GetOltIPMulticastGroupRangeRequest Request { get { return (GetOltIPMulticastGroupRangeRequest)base.Request; } }
            public new GetOltIPMulticastGroupRangeResponse Response { get { return (GetOltIPMulticastGroupRangeResponse)base.Response; } }
        }
    }
    public class GetOltIPMulticastGroupRangeResponse : GetOltIPMulticastGroupRangeResponseBase, IMessageResponse, ICloneable, IEquatable<GetOltIPMulticastGroupRangeResponse>
    {
        public GetOltIPMulticastGroupRangeResponse()
        {
        }
        ushort IMessagePart.MessageID { get { return 456; } }
        public bool Equals(GetOltIPMulticastGroupRangeResponse other)
        {
            if (ReferenceEquals(other, null)) { return false; }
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
            int len = base.GetByteLength();
            return len;
        }
        public GetOltIPMulticastGroupRangeResponse Clone()
        {
            GetOltIPMulticastGroupRangeResponse clone = new GetOltIPMulticastGroupRangeResponse();
            clone.DomainId = this.DomainId;
            // Entries goes through BoundedList.Clone, while DomainId, a ushort, is copied by
            // value.
            clone.Entries = this.Entries.Clone();
            return clone;
        }
        object ICloneable.Clone() { return this.Clone(); }
        /// <summary>
        /// Response-to-request conversions carry both DomainId and a cloned Entries list, unlike
        /// the request-side conversions, which have only DomainId to carry.
        /// </summary>
        public AddOltIPMulticastGroupRangeRequest ToAddRequest()
        {
            AddOltIPMulticastGroupRangeRequest converted = new AddOltIPMulticastGroupRangeRequest();
            converted.DomainId = this.DomainId;
            converted.Entries = this.Entries.Clone();
            return converted;
        }
        public DeleteOltIPMulticastGroupRangeRequest ToDeleteRequest()
        {
            DeleteOltIPMulticastGroupRangeRequest converted = new DeleteOltIPMulticastGroupRangeRequest();
            converted.DomainId = this.DomainId;
            converted.Entries = this.Entries.Clone();
            return converted;
        }
    }
    /// <summary>
    /// Registers the request and response types, the message ID, the display names and the Igmp
    /// category with the framework, and lists the fields and converters for them.
    /// </summary>
    internal class GetOltIPMulticastGroupRangeDescriptor : MessageDescriptor
    {
        public GetOltIPMulticastGroupRangeDescriptor() :
            base(
                typeof(GetOltIPMulticastGroupRangeRequest),
                typeof(GetOltIPMulticastGroupRangeResponse),
                456,
                "GetOltIPMulticastGroupRange",
                "Get OLT IP Multicast Group Range",
                "Manage OLT IGMP info per-group range",
                Categories.Igmp
            )
        { }
        /// <summary>
        /// Request converters produce Add and Delete responses; each property read returns new
        /// converter instances.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetOltIPMulticastGroupRangeRequest, AddOltIPMulticastGroupRangeResponse>("Add OLT IP Multicast Group Range Response", 457, ToAddResponse),
                    new MessageConverter<GetOltIPMulticastGroupRangeRequest, DeleteOltIPMulticastGroupRangeResponse>("Delete OLT IP Multicast Group Range Response", 458, ToDeleteResponse)
                };
            }
        }
        /// <summary>
        /// Response converters produce Add and Delete requests, which is the direction that carries
        /// the Entries list.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetOltIPMulticastGroupRangeResponse, AddOltIPMulticastGroupRangeRequest>("Add OLT IP Multicast Group Range Request", 457, ToAddRequest),
                    new MessageConverter<GetOltIPMulticastGroupRangeResponse, DeleteOltIPMulticastGroupRangeRequest>("Delete OLT IP Multicast Group Range Request", 458, ToDeleteRequest)
                };
            }
        }
        /// <summary>
        /// Static adapters let the converter delegates call the instance conversion methods.
        /// </summary>
        private static AddOltIPMulticastGroupRangeResponse ToAddResponse(GetOltIPMulticastGroupRangeRequest source)
        {
            return source.ToAddResponse();
        }
        private static DeleteOltIPMulticastGroupRangeResponse ToDeleteResponse(GetOltIPMulticastGroupRangeRequest source)
        {
            return source.ToDeleteResponse();
        }
        private static AddOltIPMulticastGroupRangeRequest ToAddRequest(GetOltIPMulticastGroupRangeResponse source)
        {
            return source.ToAddRequest();
        }
        private static DeleteOltIPMulticastGroupRangeRequest ToDeleteRequest(GetOltIPMulticastGroupRangeResponse source)
        {
            return source.ToDeleteRequest();
        }
        /// <summary>
        /// All fields are the union of the request and response sets, with DomainId listed once.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOltIPMulticastGroupRange_IDField_DomainIdFieldDescriptor(),
                new GetOltIPMulticastGroupRange_Response_EntriesCountFieldDescriptor(),
                new GetOltIPMulticastGroupRange_Response_EntriesFieldDescriptor()
            };
        }
        /// <summary>
        /// DomainId is the only ID field, and it is the same value that SendResult checks for a
        /// match between request and response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOltIPMulticastGroupRange_IDField_DomainIdFieldDescriptor()
            };
        }
        /// <summary>
        /// Requests carry only DomainId; EntriesCount and Entries exist only on the response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOltIPMulticastGroupRange_IDField_DomainIdFieldDescriptor()
            };
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetOltIPMulticastGroupRange_IDField_DomainIdFieldDescriptor(),
                new GetOltIPMulticastGroupRange_Response_EntriesCountFieldDescriptor(),
                new GetOltIPMulticastGroupRange_Response_EntriesFieldDescriptor()
            };
        }
    }
    /// <summary>
    /// Serves DomainId on both the request base and the response base through the same descriptor.
    /// </summary>
    internal class GetOltIPMulticastGroupRange_IDField_DomainIdFieldDescriptor : FieldDescriptor<ushort, GetOltIPMulticastGroupRangeRequestBase, GetOltIPMulticastGroupRangeResponseBase>
    {
        public GetOltIPMulticastGroupRange_IDField_DomainIdFieldDescriptor() : base("DomainId", "Domain ID", "User-specified domain ID")
        {
        }
        public override ushort GetValue(GetOltIPMulticastGroupRangeRequestBase parent)
        {
            return parent.DomainId;
        }
        public override void SetValue(GetOltIPMulticastGroupRangeRequestBase parent, ushort value)
        {
            parent.DomainId = value;
        }
        public override ushort GetValue(GetOltIPMulticastGroupRangeResponseBase parent)
        {
            return parent.DomainId;
        }
        public override void SetValue(GetOltIPMulticastGroupRangeResponseBase parent, ushort value)
        {
            parent.DomainId = value;
        }
    }
    /// <summary>
    /// Read-only view of the response's entry count. It defines only GetValue and reports
    /// CanSetValue as false, so editors can show the count but cannot change it.
    /// </summary>
    internal class GetOltIPMulticastGroupRange_Response_EntriesCountFieldDescriptor : FieldDescriptor<ushort, GetOltIPMulticastGroupRangeResponseBase>
    {
        public GetOltIPMulticastGroupRange_Response_EntriesCountFieldDescriptor() : base("EntriesCount", "Entries Count", "Number of elements in Entries")
        {
        }
        public override bool CanSetValue { get { return false; } }
        public override ushort GetValue(GetOltIPMulticastGroupRangeResponseBase parent)
        {
            return parent.EntriesCount;
        }
    }
    /// <summary>
    /// Gives generic access to the response's Entries list; GetListInfo ties it to the count
    /// descriptor above.
    /// </summary>
    internal class GetOltIPMulticastGroupRange_Response_EntriesFieldDescriptor : FieldDescriptor<BoundedList<OltIgmpPerGroupRangeEntry>, GetOltIPMulticastGroupRangeResponseBase>
    {
        public GetOltIPMulticastGroupRange_Response_EntriesFieldDescriptor() : base("Entries", "Entries", "Per-group entries")
        {
        }
        public override IListFieldInfo GetListInfo()
        {
            // Only the count descriptor is supplied; the other list settings are left null.
            return new ListFieldInfo<OltIgmpPerGroupRangeEntry>(null, null, new GetOltIPMulticastGroupRange_Response_EntriesCountFieldDescriptor(), null);
        }
        public override BoundedList<OltIgmpPerGroupRangeEntry> GetValue(GetOltIPMulticastGroupRangeResponseBase parent)
        {
            return parent.Entries;
        }
        public override void SetValue(GetOltIPMulticastGroupRangeResponseBase parent, BoundedList<OltIgmpPerGroupRangeEntry> value)
        {
            parent.Entries = value;
        }
    }
}
