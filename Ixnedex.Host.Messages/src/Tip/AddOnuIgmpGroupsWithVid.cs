/*
 * Defines the request/response pair that adds IGMP groups with a VID to one ONU, identified by MAC
 * address, plus the descriptor that exposes their fields and converters to the message framework.
 * A caller fills a request with an ONU and its groups and calls Send or TrySend. That hands the
 * request and a fresh empty response to OltCommunication.Send, then wraps the outcome in
 * SendResult, which checks that the ONU in a successful response matches the request. Wire
 * packing, equality and length come from the base classes. The descriptor's converters turn an add
 * request or response into the matching delete or get message by copying the ONU and, for
 * requests, the group list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Request side; the ONU address and the Groups list are stored in the base class, and this
	/// class adds sending, cloning and conversion.
	/// </summary>
	public class AddOnuIgmpGroupsWithVidRequest : AddOnuIgmpGroupsWithVidRequestBase, IMessageRequest, IEquatable<AddOnuIgmpGroupsWithVidRequest>
	{
	    /// <summary>
	    /// Typed wrapper over the framework's send result that exposes the concrete request and
	    /// response types.
	    /// </summary>
	    public class SendResult : SendMessageResponse
	    {
	        internal SendResult(SendMessageResponse result)
	            : base(result)
	        {
	            // On success, throws IDFieldMismatchException if the response names a different
	            // ONU than the request; the check runs in the constructor, so TrySend can throw in
	            // that case. Failed results skip the check.
	            if (IsSuccess)
	            {
	                if (!Request.Onu.Equals(Response.Onu))
	                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Onu value was {0}, is now {1}", Request.Onu, Response.Onu));
	            }
	        }

	        /// <summary>
	        /// Casts the wrapped objects; TrySend always wraps a send of this request type with
	        /// this response type, so the casts hold for results built there.
	        /// </summary>
	        public new AddOnuIgmpGroupsWithVidRequest Request { get { return (AddOnuIgmpGroupsWithVidRequest)base.Request; } }
	        public new AddOnuIgmpGroupsWithVidResponse Response { get { return (AddOnuIgmpGroupsWithVidResponse)base.Response; } }
	    }

	    public AddOnuIgmpGroupsWithVidRequest()
	        : base()
	    {
	    }

	    /// <summary>
	    /// Sets the target ONU, then appends the given groups to the existing Groups list in
	    /// enumeration order instead of replacing the list.
	    /// </summary>
	    public AddOnuIgmpGroupsWithVidRequest(MacAddress onu, IEnumerable<OnuIgmpGroup> groups)
	        : this()
	    {
	        Onu = onu;
	        Groups.AddRange(groups);
	    }

	    /// <summary>
	    /// Params overload so groups can be listed inline; with no groups given, Groups is left as
	    /// the constructor made it.
	    /// </summary>
	    public AddOnuIgmpGroupsWithVidRequest(MacAddress onu, params OnuIgmpGroup[] groups)
	        : this()
	    {
	        Onu = onu;
	        Groups.AddRange(groups);
	    }

	    /// <summary>
	    /// The framework reads the message ID through this explicit interface member; it comes from
	    /// the descriptor's request constant.
	    /// </summary>
	    ushort IMessagePart.MessageID { get { return AddOnuIgmpGroupsWithVidDescriptor.REQUESTMESSAGEID; } }

	    /// <summary>
	    /// Returns the result without raising error-status exceptions; only the ONU mismatch check
	    /// in SendResult can throw here.
	    /// </summary>
	    public SendResult TrySend(OltCommunication olt)
	    {
	        return new SendResult(olt.Send(this, new AddOnuIgmpGroupsWithVidResponse()));
	    }

	    /// <summary>
	    /// Same send as TrySend, then ThrowErrorExceptions turns a failed result into an exception.
	    /// </summary>
	    public SendResult Send(OltCommunication olt)
	    {
	        SendResult ret = TrySend(olt);
	        ret.ThrowErrorExceptions();
	        return ret;
	    }

	    /// <summary>
	    /// Same as TrySend(olt), but passes the TimeSpan timeout through to olt.Send.
	    /// </summary>
	    public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
	    {
	        return new SendResult(olt.Send(this, new AddOnuIgmpGroupsWithVidResponse(), timeout));
	    }

	    public SendResult Send(OltCommunication olt, TimeSpan timeout)
	    {
	        SendResult ret = TrySend(olt, timeout);
	        ret.ThrowErrorExceptions();
	        return ret;
	    }

	    /// <summary>
	    /// Same as TrySend(olt), with the timeout given as an int millisecond count.
	    /// </summary>
	    public SendResult TrySend(OltCommunication olt, int timeoutMs)
	    {
	        return new SendResult(olt.Send(this, new AddOnuIgmpGroupsWithVidResponse(), timeoutMs));
	    }

	    public SendResult Send(OltCommunication olt, int timeoutMs)
	    {
	        SendResult ret = TrySend(olt, timeoutMs);
	        ret.ThrowErrorExceptions();
	        return ret;
	    }

	    /// <summary>
	    /// Adds only a null check; field comparison is left entirely to the base class.
	    /// </summary>
	    public bool Equals(AddOnuIgmpGroupsWithVidRequest other)
	    {
	        if (other == null)
	            return false;
	        return base.Equals(other);
	    }

	    /// <summary>
	    /// Pack, Unpack and GetByteLength only delegate, so the wire layout is defined wholly by
	    /// the base class.
	    /// </summary>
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
	    /// Hides the base Clone to return the concrete type; the ONU and the group list are each
	    /// cloned, not shared with the copy.
	    /// </summary>
	    public new AddOnuIgmpGroupsWithVidRequest Clone()
	    {
	        var obj = new AddOnuIgmpGroupsWithVidRequest();
	        obj.Onu = Onu.Clone();
	        obj.Groups = Groups.Clone();
	        return obj;
	    }

	    object ICloneable.Clone()
	    {
	        return Clone();
	    }

	    /// <summary>
	    /// Builds a delete request for the same ONU and groups, using cloned values so the two
	    /// messages share no state.
	    /// </summary>
	    public DeleteOnuIgmpGroupWithVidRequest ToDeleteRequest()
	    {
	        var obj = new DeleteOnuIgmpGroupWithVidRequest();
	        obj.Onu = Onu.Clone();
	        obj.Groups = Groups.Clone();
	        return obj;
	    }

	    /// <summary>
	    /// Builds a get response that carries this request's ONU and a clone of its groups.
	    /// </summary>
	    public GetOnuIgmpGroupWithVidResponse ToGetResponse()
	    {
	        var obj = new GetOnuIgmpGroupWithVidResponse();
	        obj.Onu = Onu.Clone();
	        obj.Groups = Groups.Clone();
	        return obj;
	    }
	}

	/// <summary>
	/// Response side; the descriptor lists only the Onu field for responses, so clones and
	/// conversions copy just that.
	/// </summary>
	public class AddOnuIgmpGroupsWithVidResponse : AddOnuIgmpGroupsWithVidResponseBase, IMessageResponse, IEquatable<AddOnuIgmpGroupsWithVidResponse>
	{
	    public AddOnuIgmpGroupsWithVidResponse()
	        : base()
	    {
	    }

	    ushort IMessagePart.MessageID { get { return AddOnuIgmpGroupsWithVidDescriptor.RESPONSEMESSAGEID; } }

	    public bool Equals(AddOnuIgmpGroupsWithVidResponse other)
	    {
	        if (other == null)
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
	    /// Copies only Onu, the single response field known to the descriptor.
	    /// </summary>
	    public new AddOnuIgmpGroupsWithVidResponse Clone()
	    {
	        var obj = new AddOnuIgmpGroupsWithVidResponse();
	        obj.Onu = Onu.Clone();
	        return obj;
	    }

	    object ICloneable.Clone()
	    {
	        return Clone();
	    }

	    public DeleteOnuIgmpGroupWithVidResponse ToDeleteResponse()
	    {
	        var obj = new DeleteOnuIgmpGroupWithVidResponse();
	        obj.Onu = Onu.Clone();
	        return obj;
	    }

	    /// <summary>
	    /// A get request needs only the ONU, so only Onu is copied.
	    /// </summary>
	    public GetOnuIgmpGroupWithVidRequest ToGetRequest()
	    {
	        var obj = new GetOnuIgmpGroupWithVidRequest();
	        obj.Onu = Onu.Clone();
	        return obj;
	    }
	}

	/// <summary>
	/// Registers both message types with the framework under one ID, along with display names, a
	/// description and the Igmp category.
	/// </summary>
	class AddOnuIgmpGroupsWithVidDescriptor : MessageDescriptor
	{
	    public AddOnuIgmpGroupsWithVidDescriptor()
	        : base(typeof(AddOnuIgmpGroupsWithVidRequest), typeof(AddOnuIgmpGroupsWithVidResponse), REQUESTMESSAGEID, "AddOnuIgmpGroupsWithVid", "Add ONU IGMP Groups with VID", "Manage ONU IGMP groups", Categories.Igmp)
	    {
	    }
	    /// <summary>
	    /// Request and response use the same ID, 0x01BC; both MessageID properties read these
	    /// constants.
	    /// </summary>
	    internal const ushort REQUESTMESSAGEID = 0x01BC;
	    internal const ushort RESPONSEMESSAGEID = 0x01BC;

	    /// <summary>
	    /// Each converter pairs a display name and a target message ID with one of the static
	    /// adapter methods below.
	    /// </summary>
	    public override IEnumerable<IMessageConverter> RequestConverters
	    {
	        get
	        {
	            return new IMessageConverter[]
	            {
	                new MessageConverter<AddOnuIgmpGroupsWithVidRequest, DeleteOnuIgmpGroupWithVidRequest>("Delete ONU IGMP Group with VID Request", 0x01BD, ToDeleteRequest),
	                new MessageConverter<AddOnuIgmpGroupsWithVidRequest, GetOnuIgmpGroupWithVidResponse>("Get ONU IGMP Group with VID Response", 0x01BE, ToGetResponse),
	            };
	        }
	    }

	    public override IEnumerable<IMessageConverter> ResponseConverters
	    {
	        get
	        {
	            return new IMessageConverter[]
	            {
	                new MessageConverter<AddOnuIgmpGroupsWithVidResponse, DeleteOnuIgmpGroupWithVidResponse>("Delete ONU IGMP Group with VID Response", 0x01BD, ToDeleteResponse),
	                new MessageConverter<AddOnuIgmpGroupsWithVidResponse, GetOnuIgmpGroupWithVidRequest>("Get ONU IGMP Group with VID Request", 0x01BE, ToGetRequest),
	            };
	        }
	    }

	    /// <summary>
	    /// Static adapters so the converters can take method groups; each one simply calls the
	    /// instance conversion on the source.
	    /// </summary>
	    static DeleteOnuIgmpGroupWithVidRequest ToDeleteRequest(AddOnuIgmpGroupsWithVidRequest source)
	    {
	        return source.ToDeleteRequest();
	    }

	    static GetOnuIgmpGroupWithVidResponse ToGetResponse(AddOnuIgmpGroupsWithVidRequest source)
	    {
	        return source.ToGetResponse();
	    }

	    static DeleteOnuIgmpGroupWithVidResponse ToDeleteResponse(AddOnuIgmpGroupsWithVidResponse source)
	    {
	        return source.ToDeleteResponse();
	    }

	    static GetOnuIgmpGroupWithVidRequest ToGetRequest(AddOnuIgmpGroupsWithVidResponse source)
	    {
	        return source.ToGetRequest();
	    }

	    /// <summary>
	    /// Field order is Onu, GroupsCount, Groups, the same as GetRequestFields.
	    /// </summary>
	    public override IEnumerable<IFieldDescriptor> GetAllFields()
	    {
	        return new IFieldDescriptor[]
	        {
	                new AddOnuIgmpGroupsWithVid_IDField_OnuFieldDescriptor(),
	                new AddOnuIgmpGroupsWithVid_Request_GroupsCountFieldDescriptor(),
	                new AddOnuIgmpGroupsWithVid_Request_GroupsFieldDescriptor(),
	        };
	    }

	    /// <summary>
	    /// Onu is the only ID field, which is the same value SendResult compares between request
	    /// and response.
	    /// </summary>
	    public override IEnumerable<IFieldDescriptor> GetIDFields()
	    {
	        return new IFieldDescriptor[]
	        {
	                new AddOnuIgmpGroupsWithVid_IDField_OnuFieldDescriptor(),
	        };
	    }

	    public override IEnumerable<IFieldDescriptor> GetRequestFields()
	    {
	        return new IFieldDescriptor[]
	        {
	                new AddOnuIgmpGroupsWithVid_IDField_OnuFieldDescriptor(),
	                new AddOnuIgmpGroupsWithVid_Request_GroupsCountFieldDescriptor(),
	                new AddOnuIgmpGroupsWithVid_Request_GroupsFieldDescriptor(),
	        };
	    }

	    public override IEnumerable<IFieldDescriptor> GetResponseFields()
	    {
	        return new IFieldDescriptor[]
	        {
	                new AddOnuIgmpGroupsWithVid_IDField_OnuFieldDescriptor(),
	        };
	    }
	}

	/// <summary>
	/// One descriptor serves both request and response, through separate GetValue and SetValue
	/// overloads for each base type.
	/// </summary>
	class AddOnuIgmpGroupsWithVid_IDField_OnuFieldDescriptor : FieldDescriptor<MacAddress, AddOnuIgmpGroupsWithVidRequestBase, AddOnuIgmpGroupsWithVidResponseBase>
	{
	    public AddOnuIgmpGroupsWithVid_IDField_OnuFieldDescriptor()
	        : base("Onu", "ONU", "Target ONU")
	    {
	    }

	    public override MacAddress GetValue(AddOnuIgmpGroupsWithVidRequestBase parent)
	    {
	        return parent.Onu;
	    }

	    public override void SetValue(AddOnuIgmpGroupsWithVidRequestBase parent, MacAddress value)
	    {
	        parent.Onu = value;
	    }

	    public override MacAddress GetValue(AddOnuIgmpGroupsWithVidResponseBase parent)
	    {
	        return parent.Onu;
	    }

	    public override void SetValue(AddOnuIgmpGroupsWithVidResponseBase parent, MacAddress value)
	    {
	        parent.Onu = value;
	    }
	}

	/// <summary>
	/// GroupsCount is read-only (CanSetValue false) because its value is read from the parent's
	/// GroupsCount rather than stored separately.
	/// </summary>
	class AddOnuIgmpGroupsWithVid_Request_GroupsCountFieldDescriptor : FieldDescriptor<byte, AddOnuIgmpGroupsWithVidRequestBase>
	{
	    public AddOnuIgmpGroupsWithVid_Request_GroupsCountFieldDescriptor()
	        : base("GroupsCount", "Groups Count", "Number of elements in Groups")
	    {
	    }

	    public override bool CanSetValue { get { return false; } }

	    public override byte GetValue(AddOnuIgmpGroupsWithVidRequestBase parent)
	    {
	        return parent.GroupsCount;
	    }
	}

	class AddOnuIgmpGroupsWithVid_Request_GroupsFieldDescriptor : FieldDescriptor<BoundedList<OnuIgmpGroup>, AddOnuIgmpGroupsWithVidRequestBase>
	{
	    public AddOnuIgmpGroupsWithVid_Request_GroupsFieldDescriptor()
	        : base("Groups", "Groups", "IGMP group information")
	    {
	    }

	    /// <summary>
	    /// Names the GroupsCount descriptor as the list's count field; the other list settings are
	    /// left null.
	    /// </summary>
	    public override IListFieldInfo GetListInfo()
	    {
	        return new ListFieldInfo<OnuIgmpGroup>(null, null, new AddOnuIgmpGroupsWithVid_Request_GroupsCountFieldDescriptor(), null);
	    }

	    public override BoundedList<OnuIgmpGroup> GetValue(AddOnuIgmpGroupsWithVidRequestBase parent)
	    {
	        return parent.Groups;
	    }

	    public override void SetValue(AddOnuIgmpGroupsWithVidRequestBase parent, BoundedList<OnuIgmpGroup> value)
	    {
	        parent.Groups = value;
	    }
	}

}
