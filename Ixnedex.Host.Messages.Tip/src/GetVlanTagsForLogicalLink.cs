using System;
using System.Collections.Generic;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip {
/// <summary>
/// PackableBase GetVlanTagsForLogicalLinkRequest
/// </summary>
public sealed class GetVlanTagsForLogicalLinkRequest : PackableBase, IMessageRequest, IEquatable<GetVlanTagsForLogicalLinkRequest> {

	/// <summary>
	/// Link to get VLANs for
	/// </summary>
	private MacAddress link;


	/// <summary>
	/// Default (empty) constructor
	/// </summary>
	public GetVlanTagsForLogicalLinkRequest() {
		// Starting with a non-null link lets Pack, Equals and Clone run on a default-built request
		// without null checks.
		link = new MacAddress();
	}

	/// <summary>
	/// Create from field parameters
	/// </summary>
	public GetVlanTagsForLogicalLinkRequest(MacAddress link): this()
	{
		// Goes through the property so a null link throws ArgumentNullException instead of being
		// stored.
		this.Link = link;
	}

	/// <summary>
	/// Link to get VLANs for
	/// </summary>
	public MacAddress Link
	{
		get { return this.link;}
		set
		{
			// The field must never be null because Pack, Unpack, Equals and Clone use it without
			// checking.
			if (value == null) throw new ArgumentNullException();
			this.link = value;
		}
	}


	#region IPackable implementation

	/// <summary>
	/// Pack to a BinaryWriter
	/// </summary>
	public override void Pack(BinaryWriter writer) {

		// Only the link goes on the wire; Unpack must read the same fields in the same order.
		this.link.Pack(writer);
		
	}

	/// <summary>
	/// Unpack from a BinaryReader
	/// </summary>
	public override void Unpack(BinaryReader reader) {

		this.link.Unpack(reader);
		
	}

	#endregion

	#region IMessage implementation

	ushort IMessagePart.MessageID
	{
		// The request and response share this ID, and the descriptor below must report the same
		// value.
		get { return 0x002a; }
	}

	#endregion

	/// <summary>
	/// Sends the request to the specified destination, waits for a response, and
	///	returns all the information in a SendResult
	/// </summary>
	/// <param name="olt">
	/// OLT communication to use.
	/// </param>
	public SendResult Send(OltCommunication olt) {
		return new SendResult(
			olt.Send(this, new GetVlanTagsForLogicalLinkResponse())
		);
	}
	/// <summary>
	/// Sends the request to the specified destination with the specified timeout, 
	///	waits for a response, and returns all the information in a SendResult
	/// </summary>
	/// <param name="olt">
	/// OLT communication to use.
	/// </param>
	/// <param name="timeout">
	/// Timespan to wait before returning a response timeout error
	/// </param>
	public SendResult Send(OltCommunication olt, TimeSpan timeout) {
		return new SendResult(
			olt.Send(this, new GetVlanTagsForLogicalLinkResponse(), timeout)
		);
	}
	/// <summary>
	/// Sends the request to the specified destination with the specified timeout, 
	///	waits for a response, and returns all the information in a SendResult
	/// </summary>
	/// <param name="olt">
	/// OLT communication to use.
	/// </param>
	/// <param name="timeoutMs">
	/// Number of milliseconds to wait before returning a response timeout error
	/// </param>
	public SendResult Send(OltCommunication olt, int timeoutMs) {
		return new SendResult(
			olt.Send(this, new GetVlanTagsForLogicalLinkResponse(), timeoutMs)
		);
	}

	/// <summary>
	/// Result of an operation sending this request and receiving a response.
	/// </summary>
	public sealed class SendResult : SendMessageResponse {

		/// <summary>
		/// Create a new SendResult from the base SendMessageResponse.
		/// </summary>
		internal SendResult(SendMessageResponse result) : base (result)
		{
			// A successful reply must echo the Link that was sent; a different Link throws
			// IDFieldMismatchException from the constructor, so the caller never gets a SendResult
			// for that reply.
			if (this.IsSuccess &&
				!this.Request.Link.Equals(this.Response.Link))
			{
				throw new IDFieldMismatchException(
					string.Format("ID field mismatch! Link value was {0}, is now {1}", 
						this.Request.Link, this.Response.Link)
				);
			}
		}

		/// <summary>
		/// The request sent when sending this message.
		/// If null, no response was received.
		/// </summary>
		public new GetVlanTagsForLogicalLinkRequest Request { get { return (GetVlanTagsForLogicalLinkRequest)base.Request; } }
		/// <summary>
		/// The response to the sent request.
		/// If null, no response was received.
		/// </summary>
		public new GetVlanTagsForLogicalLinkResponse Response { get { return (GetVlanTagsForLogicalLinkResponse)base.Response; } }
	}


	#region IHasByteLength Members

	public int GetByteLength()
	{
		int length = 0;
		// The six bytes must match what MacAddress.Pack writes; this method is not derived from
		// Pack and must be kept in step with it by hand.
		length += 6; //link
		return length;
	}
	#endregion

	#region IEquatable<GetVlanTagsForLogicalLinkRequest> Implementation

	public bool Equals(GetVlanTagsForLogicalLinkRequest other)
	{
		if (other == null) return false;

		return this.Link.Equals(other.Link);
	}

	#endregion

	#region ICloneable Members
	
	/// <summary>
	/// Create a deep copy GetVlanTagsForLogicalLinkRequest
	/// </summary>
	/// <returns>GetVlanTagsForLogicalLinkRequest</returns>
	public GetVlanTagsForLogicalLinkRequest Clone()
	{
		GetVlanTagsForLogicalLinkRequest newGetVlanTagsForLogicalLinkRequest = new GetVlanTagsForLogicalLinkRequest();
		// The link is cloned so the copy and the original can be changed independently.
		newGetVlanTagsForLogicalLinkRequest.Link = this.Link.Clone();
		return newGetVlanTagsForLogicalLinkRequest;	
	}
		
	object System.ICloneable.Clone()
	{
		return this.Clone();
	}
	#endregion
} // end class GetVlanTagsForLogicalLinkRequest

/// <summary>
/// PackableBase GetVlanTagsForLogicalLinkResponse
/// </summary>
public sealed class GetVlanTagsForLogicalLinkResponse : PackableBase, IMessageResponse, IEquatable<GetVlanTagsForLogicalLinkResponse> {

	/// <summary>
	/// Link to get VLANs for
	/// </summary>
	private MacAddress link;

	/// <summary>
	/// Number of elements in Tags
	/// </summary>
	public UInt16 TagsCount { get { return (UInt16)Tags.Count; } }

	/// <summary>
	/// Tags associated with link
	/// </summary>
	private BoundedList<OltVlanTagAndTrans> tags;

	/// <summary>
	/// Default (empty) constructor
	/// </summary>
	public GetVlanTagsForLogicalLinkResponse() {
		// Both fields start non-null, and the Tags setter relies on an existing list to read the
		// required bounds from.
		link = new MacAddress();
		tags = new BoundedList<OltVlanTagAndTrans>();
	}

	/// <summary>
	/// Link to get VLANs for
	/// </summary>
	public MacAddress Link
	{
		get { return this.link;}
		set
		{
			if (value == null) throw new ArgumentNullException();
			this.link = value;
		}
	}
	/// <summary>
	/// Tags associated with link
	/// </summary>
	public BoundedList<OltVlanTagAndTrans> Tags
	{
		get { return this.tags;}
		set
		{
			if (value == null) throw new ArgumentNullException();
			// Only a list with the same MinimumEntries and MaximumEntries as the current one is
			// accepted, so the bounds set by the constructor stay fixed for the life of the
			// object, including across Clone.
			if (value.MinimumEntries != this.tags.MinimumEntries || 
				value.MaximumEntries != this.tags.MaximumEntries)
			{
				throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
			}
			this.tags = value;
		}
	}

	#region IPackable implementation

	/// <summary>
	/// Pack to a BinaryWriter
	/// </summary>
	public override void Pack(BinaryWriter writer) {

		this.link.Pack(writer);
		// TagsCount is the list's Count cast to UInt16, so more than 65535 entries would write a
		// wrapped count while the loop below still writes every entry, leaving a stream the Unpack
		// below cannot read back.
		writer.Write(TagsCount);
		for(int i = 0; i < this.tags.Count; i++) {
			this.tags[i].Pack(writer);
		}
		
	}

	/// <summary>
	/// Unpack from a BinaryReader
	/// </summary>
	public override void Unpack(BinaryReader reader) {

		this.link.Unpack(reader);
		var tagsCount = reader.ReadUInt16();
		// Clearing first keeps a reused response from mixing entries from an earlier unpack with
		// the new ones; the bounds of the existing list are kept, unlike a Tags assignment.
		this.tags.Clear();
		// The loop runs until the list holds the count read from the wire, so a count of zero
		// leaves Tags empty, and a count beyond the list's bounds or a truncated stream fails
		// inside Add or Unpack with earlier entries already replaced.
		while(this.tags.Count < tagsCount) {
			var newEle = new OltVlanTagAndTrans();
			newEle.Unpack(reader);
			this.tags.Add(newEle);
		}
		
	}

	#endregion

	#region IMessage implementation

	ushort IMessagePart.MessageID
	{
		// Must equal the request's ID so the pair is matched as one message.
		get { return 0x002a; }
	}

	#endregion
	#region IHasByteLength Members

	/// <summary>
	/// The size is 6 for the link, 2 for the count, then each entry's own length; for example three
	/// entries of 4 bytes each give 6 + 2 + 12 = 20.
	/// </summary>
	public int GetByteLength()
	{
		int length = 0;
		length += 6; //link
		length += 2; //tagsCount
		for(int i = 0; i < this.tags.Count; i++) {
			length += this.tags[i].GetByteLength();
		}
		return length;
	}
	#endregion

	#region IEquatable<GetVlanTagsForLogicalLinkResponse> Implementation

	public bool Equals(GetVlanTagsForLogicalLinkResponse other)
	{
		if (other == null) return false;

		// Tags are compared entry by entry, so two responses with equal links and the same entries
		// in the same order are equal even when they hold different list instances.
		return this.Link.Equals(other.Link) &&
			this.Tags.EntriesEqual(other.Tags);
	}

	#endregion

	#region ICloneable Members
	
	/// <summary>
	/// Create a deep copy GetVlanTagsForLogicalLinkResponse
	/// </summary>
	/// <returns>GetVlanTagsForLogicalLinkResponse</returns>
	public GetVlanTagsForLogicalLinkResponse Clone()
	{
		GetVlanTagsForLogicalLinkResponse newGetVlanTagsForLogicalLinkResponse = new GetVlanTagsForLogicalLinkResponse();
		newGetVlanTagsForLogicalLinkResponse.Link = this.Link.Clone();
		// The cloned list keeps the same bounds, which the Tags setter requires before it accepts
		// the assignment.
		newGetVlanTagsForLogicalLinkResponse.Tags = this.Tags.Clone();
		return newGetVlanTagsForLogicalLinkResponse;	
	}
		
	object System.ICloneable.Clone()
	{
		return this.Clone();
	}
	#endregion
} // end class GetVlanTagsForLogicalLinkResponse

/// <summary>
/// MessageDescriptor for MSG-GET-VLAN-TAGS-FOR-LOGICAL-LINK messages
/// </summary>
internal sealed class GetVlanTagsForLogicalLinkDescriptor : MessageDescriptor
{

	#region IMessageDesciptor members

	/// <summary>The C# type of Request messages</summary>
	public override Type RequestType { get { return typeof(GetVlanTagsForLogicalLinkRequest); } }
	/// <summary>The C# type of Response messages</summary>
	public override Type ResponseType { get { return typeof(GetVlanTagsForLogicalLinkResponse); } }
	/// <summary>The message ID associated with the inheriting message</summary>
	public override ushort MessageID { get { return 0x002a; } }

	/// <summary>A string to use when referring to this object in code</summary>
	public override string ShortName { get { return "GetVlanTagsForLogicalLink"; } }
	/// <summary>A longer, descriptive, name for the object</summary>
	public override string LongName { get { return "Get VLAN Tags for Logical Link"; } }
	/// <summary>Longer free-text description of the message</summary>
	public override string Description { get { return "Get VLAN tags associated with link"; } }
	/// <summary>The Category this message is grouped under</summary>
	public override ICategory Category { get { return Categories.Classification; } }

	/// <summary>All converters related to requests, or an empty array if none</summary>
	public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[]{ }; } }
	/// <summary>All converters related to responses, or an empty array if none</summary>
	public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[]{ }; } }

	/// <summary>
	/// Get descriptors for all fields associated with this message
	/// </summary>
	/// <returns>An IEnumerable of IFieldDescriptors</returns>
	public override IEnumerable<IFieldDescriptor> GetAllFields()
	{
		// The request holds only the link; the count and tag fields apply to the response alone.
		return new IFieldDescriptor[]
		{
			new LinkIDFieldDescriptor(),
			new TagsCountResponseFieldDescriptor(),
			new TagsResponseFieldDescriptor(),
		};
	}
	/// <summary>
	/// Get descriptors for all ID fields associated with this message, or an empty enumrable if none
	/// </summary>
	/// <returns>An IEnumerable of IFieldDescriptors</returns>
	public override IEnumerable<IFieldDescriptor> GetIDFields()
	{
		// Link is the one field a reply must echo, which matches the check in SendResult.
		return new IFieldDescriptor[]
		{
			new LinkIDFieldDescriptor(),
		};
	}
	/// <summary>
	/// Get descriptors for all fields associated with a request of this message
	/// </summary>
	/// <returns>An IEnumerable of IFieldDescriptors</returns>
	public override IEnumerable<IFieldDescriptor> GetRequestFields()
	{
		return new IFieldDescriptor[]
		{
			new LinkIDFieldDescriptor(),
		};
	}
	/// <summary>
	/// Get descriptors for all fields associated with a response of this message
	/// </summary>
	/// <returns>An IEnumerable of IFieldDescriptors</returns>
	public override IEnumerable<IFieldDescriptor> GetResponseFields()
	{
		return new IFieldDescriptor[]
		{
			new LinkIDFieldDescriptor(),
			new TagsCountResponseFieldDescriptor(),
			new TagsResponseFieldDescriptor(),
		};
	}

	#endregion IMessageDesciptor members

	#region Subclasses

	/// <summary>
	/// FieldDescriptor for the Link field
	/// </summary>
	private class LinkIDFieldDescriptor : FieldDescriptor<MacAddress>
	{

		#region IFieldDescriptor Members

		public override string ShortName { get { return "Link"; } }
		public override string LongName { get { return "Link"; } }
		public override string Description
		{
			get {
				return "Link to get VLANs for";
			}
		}

		public override MacAddress GetValue(object parent) {
			if (parent == null) throw new ArgumentNullException("parent");
			// Request and response are both accepted because each carries a Link; any other type
			// throws ArgumentException.
			if (parent != null && typeof(GetVlanTagsForLogicalLinkRequest).IsAssignableFrom(parent.GetType())) {
				return ((GetVlanTagsForLogicalLinkRequest)parent).Link;
			}
			if (parent != null && typeof(GetVlanTagsForLogicalLinkResponse).IsAssignableFrom(parent.GetType())) {
				return ((GetVlanTagsForLogicalLinkResponse)parent).Link;
			}
			throw new ArgumentException("parent was not of correct type for this field");
		}

		public override void SetValue(object parent, MacAddress value) {
			if (parent == null) throw new ArgumentNullException("parent");
			if (parent != null && typeof(GetVlanTagsForLogicalLinkRequest).IsAssignableFrom(parent.GetType())) {
				((GetVlanTagsForLogicalLinkRequest)parent).Link = value;
				return;
			}
			if (parent != null && typeof(GetVlanTagsForLogicalLinkResponse).IsAssignableFrom(parent.GetType())) {
				((GetVlanTagsForLogicalLinkResponse)parent).Link = value;
				return;
			}
			throw new ArgumentException("parent was not of correct type for this field");
		}

		#endregion
	}
	/// <summary>
	/// FieldDescriptor for the TagsCount field
	/// </summary>
	private class TagsCountResponseFieldDescriptor : FieldDescriptor<UInt16>
	{

		#region IFieldDescriptor Members

		public override string ShortName { get { return "TagsCount"; } }
		public override string LongName { get { return "Tags Count"; } }
		public override string Description
		{
			get {
				return "Number of elements in Tags";
			}
		}

		/// <summary>
		/// The count is derived from the Tags list, so tools can read it but never set it; change
		/// Tags to change it.
		/// </summary>
		public override bool CanSetValue { get { return false; } }


		public override UInt16 GetValue(object parent) {
			if (parent == null) throw new ArgumentNullException("parent");
			// Only a response carries a tag count, so a request passed here throws
			// ArgumentException.
			if (parent != null && typeof(GetVlanTagsForLogicalLinkResponse).IsAssignableFrom(parent.GetType())) {
				return ((GetVlanTagsForLogicalLinkResponse)parent).TagsCount;
			}
			throw new ArgumentException("parent was not of correct type for this field");
		}

		#endregion
	}
	/// <summary>
	/// FieldDescriptor for the Tags field
	/// </summary>
	private class TagsResponseFieldDescriptor : FieldDescriptor<BoundedList<OltVlanTagAndTrans>>
	{

		#region IFieldDescriptor Members

		public override string ShortName { get { return "Tags"; } }
		public override string LongName { get { return "Tags"; } }
		public override string Description
		{
			get {
				return "Tags associated with link";
			}
		}


		public override IListFieldInfo GetListInfo()
		{
			// Each list entry is described by a new instance of this same descriptor, and the
			// other list settings are left null.
			return new ListFieldInfo<OltVlanTagAndTrans>(
				null, null, new TagsResponseFieldDescriptor(), null
				);
		}

		public override BoundedList<OltVlanTagAndTrans> GetValue(object parent) {
			if (parent == null) throw new ArgumentNullException("parent");
			// Only a response carries a tag list, so a request passed here throws
			// ArgumentException.
			if (parent != null && typeof(GetVlanTagsForLogicalLinkResponse).IsAssignableFrom(parent.GetType())) {
				return ((GetVlanTagsForLogicalLinkResponse)parent).Tags;
			}
			throw new ArgumentException("parent was not of correct type for this field");
		}

		public override void SetValue(object parent, BoundedList<OltVlanTagAndTrans> value) {
			if (parent == null) throw new ArgumentNullException("parent");
			// The Tags setter still applies, so a list with different bounds throws
			// ArgumentException here too.
			if (parent != null && typeof(GetVlanTagsForLogicalLinkResponse).IsAssignableFrom(parent.GetType())) {
				((GetVlanTagsForLogicalLinkResponse)parent).Tags = value;
				return;
			}
			throw new ArgumentException("parent was not of correct type for this field");
		}

		#endregion
	}
	#endregion Subclasses
} // end class GetVlanTagsForLogicalLinkDescriptor

/// <summary>
/// PackableBase SetVlanTagRequest
/// </summary>
public sealed class SetVlanTagRequest : PackableBase, IMessageRequest, IEquatable<SetVlanTagRequest> {

	/// <summary>
	/// Link to set VLAN tag for
	/// </summary>
	private MacAddress link;

	/// <summary>
	/// Tag to add
	/// </summary>
	private OltVlanTagAndTrans toAdd;


	/// <summary>
	/// Default (empty) constructor
	/// </summary>
	public SetVlanTagRequest() {
		link = new MacAddress();
		toAdd = new OltVlanTagAndTrans();
	}

	/// <summary>
	/// Create from field parameters
	/// </summary>
	public SetVlanTagRequest(MacAddress link, OltVlanTagAndTrans toAdd): this()
	{
		this.Link = link;
		this.ToAdd = toAdd;
	}

	/// <summary>
	/// Link to set VLAN tag for
	/// </summary>
	public MacAddress Link
	{
		get { return this.link;}
		set
		{
			if (value == null) throw new ArgumentNullException();
			this.link = value;
		}
	}
	/// <summary>
	/// Tag to add
	/// </summary>
	public OltVlanTagAndTrans ToAdd
	{
		get { return this.toAdd;}
		set
		{
			if (value == null) throw new ArgumentNullException();
			this.toAdd = value;
		}
	}


	#region IPackable implementation

	/// <summary>
	/// Pack to a BinaryWriter
	/// </summary>
	public override void Pack(BinaryWriter writer) {

		// The field order here must match Unpack, since the stream carries no field markers.
		this.link.Pack(writer);
		toAdd.Pack(writer);
		
	}

	/// <summary>
	/// Unpack from a BinaryReader
	/// </summary>
	public override void Unpack(BinaryReader reader) {

		this.link.Unpack(reader);
		toAdd.Unpack(reader);
		
	}

	#endregion

	#region IMessage implementation

	ushort IMessagePart.MessageID
	{
		// The request and response share this ID, and the descriptor below must report the same
		// value.
		get { return 0x002b; }
	}

	#endregion

	/// <summary>
	/// Sends the request to the specified destination, waits for a response, and
	///	returns all the information in a SendResult
	/// </summary>
	/// <param name="olt">
	/// OLT communication to use.
	/// </param>
	public SendResult Send(OltCommunication olt) {
		return new SendResult(
			olt.Send(this, new SetVlanTagResponse())
		);
	}
	/// <summary>
	/// Sends the request to the specified destination with the specified timeout, 
	///	waits for a response, and returns all the information in a SendResult
	/// </summary>
	/// <param name="olt">
	/// OLT communication to use.
	/// </param>
	/// <param name="timeout">
	/// Timespan to wait before returning a response timeout error
	/// </param>
	public SendResult Send(OltCommunication olt, TimeSpan timeout) {
		return new SendResult(
			olt.Send(this, new SetVlanTagResponse(), timeout)
		);
	}
	/// <summary>
	/// Sends the request to the specified destination with the specified timeout, 
	///	waits for a response, and returns all the information in a SendResult
	/// </summary>
	/// <param name="olt">
	/// OLT communication to use.
	/// </param>
	/// <param name="timeoutMs">
	/// Number of milliseconds to wait before returning a response timeout error
	/// </param>
	public SendResult Send(OltCommunication olt, int timeoutMs) {
		return new SendResult(
			olt.Send(this, new SetVlanTagResponse(), timeoutMs)
		);
	}

	/// <summary>
	/// Result of an operation sending this request and receiving a response.
	/// </summary>
	public sealed class SendResult : SendMessageResponse {

		/// <summary>
		/// Create a new SendResult from the base SendMessageResponse.
		/// </summary>
		internal SendResult(SendMessageResponse result) : base (result)
		{
			// A successful reply must echo the Link that was sent; a different Link throws
			// IDFieldMismatchException here, while ToAdd is not compared because the response does
			// not carry it.
			if (this.IsSuccess &&
				!this.Request.Link.Equals(this.Response.Link))
			{
				throw new IDFieldMismatchException(
					string.Format("ID field mismatch! Link value was {0}, is now {1}", 
						this.Request.Link, this.Response.Link)
				);
			}
		}

		/// <summary>
		/// The request sent when sending this message.
		/// If null, no response was received.
		/// </summary>
		public new SetVlanTagRequest Request { get { return (SetVlanTagRequest)base.Request; } }
		/// <summary>
		/// The response to the sent request.
		/// If null, no response was received.
		/// </summary>
		public new SetVlanTagResponse Response { get { return (SetVlanTagResponse)base.Response; } }
	}


	#region IHasByteLength Members

	public int GetByteLength()
	{
		int length = 0;
		length += 6; //link
		// The tag entry reports its own length, so this total follows any change to
		// OltVlanTagAndTrans without editing this method.
		length += this.toAdd.GetByteLength(); //toAdd
		return length;
	}
	#endregion

	#region IEquatable<SetVlanTagRequest> Implementation

	public bool Equals(SetVlanTagRequest other)
	{
		if (other == null) return false;

		return this.Link.Equals(other.Link) &&
			this.ToAdd.Equals(other.ToAdd);
	}

	#endregion

	#region ICloneable Members
	
	/// <summary>
	/// Create a deep copy SetVlanTagRequest
	/// </summary>
	/// <returns>SetVlanTagRequest</returns>
	public SetVlanTagRequest Clone()
	{
		SetVlanTagRequest newSetVlanTagRequest = new SetVlanTagRequest();
		newSetVlanTagRequest.Link = this.Link.Clone();
		newSetVlanTagRequest.ToAdd = this.ToAdd.Clone();
		return newSetVlanTagRequest;	
	}
		
	object System.ICloneable.Clone()
	{
		return this.Clone();
	}
	#endregion
} // end class SetVlanTagRequest

/// <summary>
/// PackableBase SetVlanTagResponse
/// </summary>
public sealed class SetVlanTagResponse : PackableBase, IMessageResponse, IEquatable<SetVlanTagResponse> {

	/// <summary>
	/// Link to set VLAN tag for
	/// </summary>
	private MacAddress link;


	/// <summary>
	/// Default (empty) constructor
	/// </summary>
	public SetVlanTagResponse() {
		link = new MacAddress();
	}

	/// <summary>
	/// Link to set VLAN tag for
	/// </summary>
	public MacAddress Link
	{
		get { return this.link;}
		set
		{
			if (value == null) throw new ArgumentNullException();
			this.link = value;
		}
	}

	#region IPackable implementation

	/// <summary>
	/// Pack to a BinaryWriter
	/// </summary>
	public override void Pack(BinaryWriter writer) {

		this.link.Pack(writer);
		
	}

	/// <summary>
	/// Unpack from a BinaryReader
	/// </summary>
	public override void Unpack(BinaryReader reader) {

		this.link.Unpack(reader);
		
	}

	#endregion

	#region IMessage implementation

	ushort IMessagePart.MessageID
	{
		get { return 0x002b; }
	}

	#endregion
	#region IHasByteLength Members

	public int GetByteLength()
	{
		int length = 0;
		length += 6; //link
		return length;
	}
	#endregion

	#region IEquatable<SetVlanTagResponse> Implementation

	public bool Equals(SetVlanTagResponse other)
	{
		if (other == null) return false;

		return this.Link.Equals(other.Link);
	}

	#endregion

	#region ICloneable Members
	
	/// <summary>
	/// Create a deep copy SetVlanTagResponse
	/// </summary>
	/// <returns>SetVlanTagResponse</returns>
	public SetVlanTagResponse Clone()
	{
		SetVlanTagResponse newSetVlanTagResponse = new SetVlanTagResponse();
		newSetVlanTagResponse.Link = this.Link.Clone();
		return newSetVlanTagResponse;	
	}
		
	object System.ICloneable.Clone()
	{
		return this.Clone();
	}
	#endregion
} // end class SetVlanTagResponse

/// <summary>
/// MessageDescriptor for MSG-SET-VLAN-TAG messages
/// </summary>
internal sealed class SetVlanTagDescriptor : MessageDescriptor
{

	#region IMessageDesciptor members

	/// <summary>The C# type of Request messages</summary>
	public override Type RequestType { get { return typeof(SetVlanTagRequest); } }
	/// <summary>The C# type of Response messages</summary>
	public override Type ResponseType { get { return typeof(SetVlanTagResponse); } }
	/// <summary>The message ID associated with the inheriting message</summary>
	public override ushort MessageID { get { return 0x002b; } }

	/// <summary>A string to use when referring to this object in code</summary>
	public override string ShortName { get { return "SetVlanTag"; } }
	/// <summary>A longer, descriptive, name for the object</summary>
	public override string LongName { get { return "Set VLAN Tag"; } }
	/// <summary>Longer free-text description of the message</summary>
	public override string Description { get { return "Add VLAN tag for link"; } }
	/// <summary>The Category this message is grouped under</summary>
	public override ICategory Category { get { return Categories.Classification; } }

	/// <summary>All converters related to requests, or an empty array if none</summary>
	public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[]{ }; } }
	/// <summary>All converters related to responses, or an empty array if none</summary>
	public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[]{ }; } }

	/// <summary>
	/// Get descriptors for all fields associated with this message
	/// </summary>
	/// <returns>An IEnumerable of IFieldDescriptors</returns>
	public override IEnumerable<IFieldDescriptor> GetAllFields()
	{
		// ToAdd appears only in the request; the response carries just the link.
		return new IFieldDescriptor[]
		{
			new LinkIDFieldDescriptor(),
			new ToAddRequestFieldDescriptor(),
		};
	}
	/// <summary>
	/// Get descriptors for all ID fields associated with this message, or an empty enumrable if none
	/// </summary>
	/// <returns>An IEnumerable of IFieldDescriptors</returns>
	public override IEnumerable<IFieldDescriptor> GetIDFields()
	{
		return new IFieldDescriptor[]
		{
			new LinkIDFieldDescriptor(),
		};
	}
	/// <summary>
	/// Get descriptors for all fields associated with a request of this message
	/// </summary>
	/// <returns>An IEnumerable of IFieldDescriptors</returns>
	public override IEnumerable<IFieldDescriptor> GetRequestFields()
	{
		return new IFieldDescriptor[]
		{
			new LinkIDFieldDescriptor(),
			new ToAddRequestFieldDescriptor(),
		};
	}
	/// <summary>
	/// Get descriptors for all fields associated with a response of this message
	/// </summary>
	/// <returns>An IEnumerable of IFieldDescriptors</returns>
	public override IEnumerable<IFieldDescriptor> GetResponseFields()
	{
		// The response holds only the link, so no other fields are listed.
		return new IFieldDescriptor[]
		{
			new LinkIDFieldDescriptor(),
		};
	}

	#endregion IMessageDesciptor members

	#region Subclasses

	/// <summary>
	/// FieldDescriptor for the Link field
	/// </summary>
	private class LinkIDFieldDescriptor : FieldDescriptor<MacAddress>
	{

		#region IFieldDescriptor Members

		public override string ShortName { get { return "Link"; } }
		public override string LongName { get { return "Link"; } }
		public override string Description
		{
			get {
				return "Link to set VLAN tag for";
			}
		}

		public override MacAddress GetValue(object parent) {
			if (parent == null) throw new ArgumentNullException("parent");
			if (parent != null && typeof(SetVlanTagRequest).IsAssignableFrom(parent.GetType())) {
				return ((SetVlanTagRequest)parent).Link;
			}
			if (parent != null && typeof(SetVlanTagResponse).IsAssignableFrom(parent.GetType())) {
				return ((SetVlanTagResponse)parent).Link;
			}
			throw new ArgumentException("parent was not of correct type for this field");
		}

		public override void SetValue(object parent, MacAddress value) {
			if (parent == null) throw new ArgumentNullException("parent");
			if (parent != null && typeof(SetVlanTagRequest).IsAssignableFrom(parent.GetType())) {
				((SetVlanTagRequest)parent).Link = value;
				return;
			}
			if (parent != null && typeof(SetVlanTagResponse).IsAssignableFrom(parent.GetType())) {
				((SetVlanTagResponse)parent).Link = value;
				return;
			}
			throw new ArgumentException("parent was not of correct type for this field");
		}

		#endregion
	}
	/// <summary>
	/// FieldDescriptor for the ToAdd field
	/// </summary>
	private class ToAddRequestFieldDescriptor : FieldDescriptor<OltVlanTagAndTrans>
	{

		#region IFieldDescriptor Members

		public override string ShortName { get { return "ToAdd"; } }
		public override string LongName { get { return "To Add"; } }
		public override string Description
		{
			get {
				return "Tag to add";
			}
		}

		public override OltVlanTagAndTrans GetValue(object parent) {
			if (parent == null) throw new ArgumentNullException("parent");
			// Only a request carries ToAdd, so a response passed here throws ArgumentException.
			if (parent != null && typeof(SetVlanTagRequest).IsAssignableFrom(parent.GetType())) {
				return ((SetVlanTagRequest)parent).ToAdd;
			}
			throw new ArgumentException("parent was not of correct type for this field");
		}

		public override void SetValue(object parent, OltVlanTagAndTrans value) {
			if (parent == null) throw new ArgumentNullException("parent");
			// Only a request carries ToAdd, so a response passed here throws ArgumentException.
			if (parent != null && typeof(SetVlanTagRequest).IsAssignableFrom(parent.GetType())) {
				((SetVlanTagRequest)parent).ToAdd = value;
				return;
			}
			throw new ArgumentException("parent was not of correct type for this field");
		}

		#endregion
	}
	#endregion Subclasses
} // end class SetVlanTagDescriptor

/// <summary>
/// PackableBase DeleteVlanTagRequest
/// </summary>
public sealed class DeleteVlanTagRequest : PackableBase, IMessageRequest, IEquatable<DeleteVlanTagRequest> {

	/// <summary>
	/// Link to delete VLAN for
	/// </summary>
	private MacAddress link;

	/// <summary>
	/// On-net/aggregation VLAN to remove
	/// </summary>
	private VlanTag networkVlan;


	/// <summary>
	/// Default (empty) constructor
	/// </summary>
	public DeleteVlanTagRequest() {
		link = new MacAddress();
		networkVlan = new VlanTag();
	}

	/// <summary>
	/// Create from field parameters
	/// </summary>
	public DeleteVlanTagRequest(MacAddress link, VlanTag networkVlan): this()
	{
		// Both values go through the properties so a null for either throws ArgumentNullException.
		this.Link = link;
		this.NetworkVlan = networkVlan;
	}

	/// <summary>
	/// Link to delete VLAN for
	/// </summary>
	public MacAddress Link
	{
		get { return this.link;}
		set
		{
			if (value == null) throw new ArgumentNullException();
			this.link = value;
		}
	}
	/// <summary>
	/// On-net/aggregation VLAN to remove
	/// </summary>
	public VlanTag NetworkVlan
	{
		get { return this.networkVlan;}
		set
		{
			if (value == null) throw new ArgumentNullException();
			this.networkVlan = value;
		}
	}


	#region IPackable implementation

	/// <summary>
	/// Pack to a BinaryWriter
	/// </summary>
	public override void Pack(BinaryWriter writer) {

		// The link is written before the VLAN tag, and Unpack reads them in that same order.
		this.link.Pack(writer);
		networkVlan.Pack(writer);
		
	}

	/// <summary>
	/// Unpack from a BinaryReader
	/// </summary>
	public override void Unpack(BinaryReader reader) {

		this.link.Unpack(reader);
		networkVlan.Unpack(reader);
		
	}

	#endregion

	#region IMessage implementation

	ushort IMessagePart.MessageID
	{
		// Must stay distinct from the get and set messages' IDs so replies are not matched to the
		// wrong request.
		get { return 0x002c; }
	}

	#endregion

	/// <summary>
	/// Sends the request to the specified destination, waits for a response, and
	///	returns all the information in a SendResult
	/// </summary>
	/// <param name="olt">
	/// OLT communication to use.
	/// </param>
	public SendResult Send(OltCommunication olt) {
		return new SendResult(
			olt.Send(this, new DeleteVlanTagResponse())
		);
	}
	/// <summary>
	/// Sends the request to the specified destination with the specified timeout, 
	///	waits for a response, and returns all the information in a SendResult
	/// </summary>
	/// <param name="olt">
	/// OLT communication to use.
	/// </param>
	/// <param name="timeout">
	/// Timespan to wait before returning a response timeout error
	/// </param>
	public SendResult Send(OltCommunication olt, TimeSpan timeout) {
		return new SendResult(
			olt.Send(this, new DeleteVlanTagResponse(), timeout)
		);
	}
	/// <summary>
	/// Sends the request to the specified destination with the specified timeout, 
	///	waits for a response, and returns all the information in a SendResult
	/// </summary>
	/// <param name="olt">
	/// OLT communication to use.
	/// </param>
	/// <param name="timeoutMs">
	/// Number of milliseconds to wait before returning a response timeout error
	/// </param>
	public SendResult Send(OltCommunication olt, int timeoutMs) {
		return new SendResult(
			olt.Send(this, new DeleteVlanTagResponse(), timeoutMs)
		);
	}

	/// <summary>
	/// Result of an operation sending this request and receiving a response.
	/// </summary>
	public sealed class SendResult : SendMessageResponse {

		/// <summary>
		/// Create a new SendResult from the base SendMessageResponse.
		/// </summary>
		internal SendResult(SendMessageResponse result) : base (result)
		{
			// A successful reply must echo the Link that was sent; NetworkVlan is not compared, so
			// only a Link mismatch throws IDFieldMismatchException.
			if (this.IsSuccess &&
				!this.Request.Link.Equals(this.Response.Link))
			{
				throw new IDFieldMismatchException(
					string.Format("ID field mismatch! Link value was {0}, is now {1}", 
						this.Request.Link, this.Response.Link)
				);
			}
		}

		/// <summary>
		/// The request sent when sending this message.
		/// If null, no response was received.
		/// </summary>
		public new DeleteVlanTagRequest Request { get { return (DeleteVlanTagRequest)base.Request; } }
		/// <summary>
		/// The response to the sent request.
		/// If null, no response was received.
		/// </summary>
		public new DeleteVlanTagResponse Response { get { return (DeleteVlanTagResponse)base.Response; } }
	}


	#region IHasByteLength Members

	public int GetByteLength()
	{
		int length = 0;
		length += 6; //link
		// The two bytes must match what VlanTag.Pack writes; a change to that encoding needs a
		// change here too.
		length += 2; //networkVlan
		return length;
	}
	#endregion

	#region IEquatable<DeleteVlanTagRequest> Implementation

	public bool Equals(DeleteVlanTagRequest other)
	{
		if (other == null) return false;

		return this.Link.Equals(other.Link) &&
			this.NetworkVlan.Equals(other.NetworkVlan);
	}

	#endregion

	#region ICloneable Members
	
	/// <summary>
	/// Create a deep copy DeleteVlanTagRequest
	/// </summary>
	/// <returns>DeleteVlanTagRequest</returns>
	public DeleteVlanTagRequest Clone()
	{
		DeleteVlanTagRequest newDeleteVlanTagRequest = new DeleteVlanTagRequest();
		newDeleteVlanTagRequest.Link = this.Link.Clone();
		// The VLAN tag is cloned as well, so changing the copy's tag leaves the original
		// untouched.
		newDeleteVlanTagRequest.NetworkVlan = this.NetworkVlan.Clone();
		return newDeleteVlanTagRequest;	
	}
		
	object System.ICloneable.Clone()
	{
		return this.Clone();
	}
	#endregion
} // end class DeleteVlanTagRequest
}
