/*
 * Defines the wire messages for two IGMP queries: 0x159 fetches every group in one domain and
 * 0x15A fetches bandwidth in use per domain, with a descriptor for 0x159. Each request sends
 * itself through OltCommunication.Send along with a fresh empty response, and the SendResult
 * returned wraps the reply with typed Request and Response properties. For 0x159, SendResult
 * throws IDFieldMismatchException when a successful reply carries a different DomainId from the
 * one asked for. Pack and Unpack handle fields in the same order, with ushorts little-endian as
 * BinaryWriter writes them, and GetByteLength mirrors Pack. The 0x159 reply carries no count, so
 * its groups run to the end of the stream, while the 0x15A reply leads with a ushort count.
 */
using System;
using Ixnedex.Host.MessageFramework;
using System.IO;
using OltCommunicationLib;
using System.Collections;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip.Structures;


namespace Ixnedex.Host.Messages.Tip{
	#region GetOltIPMulticastDomainAllGroups

		/// <summary>
		/// Use this to send a GetOltIPMulticastDomainAllGroups request
		/// </summary>
	public sealed class GetOltIPMulticastDomainAllGroupsRequest : PackableBase, IMessageRequest, IEquatable<GetOltIPMulticastDomainAllGroupsRequest> {
		/// <summary>
		/// This serves as the ID field: the descriptor lists it in GetIDFields, and SendResult
		/// compares it with the reply's value.
		/// </summary>
		private ushort domainId;


		/// <summary>
		/// Create a new GetOltIPMulticastDomainAllGroupsRequest and initialize all the fields to their default values.
		/// </summary>
		public GetOltIPMulticastDomainAllGroupsRequest() {
			this.domainId = 0;
		}

		/// <summary>
		/// Create a new GetOltIPMulticastDomainAllGroupsRequest and initialize all fields to the given values
		/// </summary>
		/// <param name="domainId">The domain ID to check</param>
		public GetOltIPMulticastDomainAllGroupsRequest(ushort domainId) : this() {
			// Goes through the property after this() has zeroed the field; the setter accepts any
			// ushort, so every value from 0 to 65535 is kept.
			DomainId = domainId;
		}

		/// <summary>
		/// The domain ID to check
		/// </summary>
		public ushort DomainId
		{
			get
			{
				return this.domainId;
			}
			set
			{
				this.domainId = value;
			}
		}

		/// <summary>
		/// Explicit implementation, so the ID is visible only through IMessagePart; the response
		/// and the descriptor report the same 0x159.
		/// </summary>
		ushort IMessagePart.MessageID => (ushort)0x159;

		/// <summary>
		/// This is the object you get back from sending a GetOltIPMulticastDomainAllGroupsRequest
		/// </summary>
		public sealed class SendResult : SendMessageResponse {
			internal SendResult(SendMessageResponse result) : base(result) {
				// The comparison runs only when IsSuccess is true, so a failed send returns its
				// SendResult unchecked. On success, a differing DomainId (request 5, reply 7)
				// throws from this constructor and Send returns nothing.
				if (IsSuccess) {
					if (!Request.DomainId.Equals(Response.DomainId)) {
						throw new IDFieldMismatchException(String.Format("ID field mismatch! DomainId value was {0}, is now {1}", Request.DomainId, Response.DomainId));
					}
				}
			}

			/// <summary>
			/// This is the GetOltIPMulticastDomainAllGroupsRequest you sent to produce this GetOltIPMulticastDomainAllGroupsRequest.SendResult
			/// </summary>
			public new GetOltIPMulticastDomainAllGroupsRequest Request {
				get {
					// Casting via object skips any compile-time conversion check between the base
					// property's type and this one; a base value of another type throws
					// InvalidCastException at run time.
					return (GetOltIPMulticastDomainAllGroupsRequest)(object)base.Request;
				}
			}

			/// <summary>
			/// This is the response message which basically completes the transaction.
			/// Inspect this to see if things went well or not.
			/// </summary>
			public new GetOltIPMulticastDomainAllGroupsResponse Response {
				get {
					return (GetOltIPMulticastDomainAllGroupsResponse)(object)base.Response;
				}
			}
		}

		/// <summary>
		/// Send this request to an OLT using the default timeout.
		/// </summary>
		public SendResult Send(OltCommunication olt) {
			// Each overload builds a new empty response for OltCommunication to fill and then
			// wraps the result, so the DomainId check runs on every send.
			return new SendResult(olt.Send(this, new GetOltIPMulticastDomainAllGroupsResponse()));
		}

		/// <summary>
		/// Send this request to an OLT, setting an explicit timeout
		/// </summary>
		public SendResult Send(OltCommunication olt, TimeSpan timeout) {
			return new SendResult(olt.Send(this, new GetOltIPMulticastDomainAllGroupsResponse(), timeout));
		}
		/// <summary>
		/// Send this reqeust to an OLT and specify an explicit timeout in milliseconds.
		/// </summary>
		public SendResult Send(OltCommunication olt, int timeoutMs) {
			return new SendResult(olt.Send(this, new GetOltIPMulticastDomainAllGroupsResponse(), timeoutMs));
		}
		
		/// <summary>
		/// DomainId is the only field, so it alone decides equality; a null argument gives false
		/// instead of throwing.
		/// </summary>
		public bool Equals(GetOltIPMulticastDomainAllGroupsRequest other) {
			if (other == null) {
				return false;
			}
			return (DomainId.Equals(other.DomainId));
		}
		/// <summary>
		/// The ushort goes out as two bytes, low byte first, so domain 0x0102 is written as 02 01;
		/// Unpack reads it back in the same order.
		/// </summary>
		public override void Pack(BinaryWriter writer) {
			
			writer.Write(DomainId);
			
		}
		public override void Unpack(BinaryReader reader) {
			
			DomainId = reader.ReadUInt16();
			
		}
		
		/// <summary>
		/// Always 2, matching the single ushort that Pack writes.
		/// </summary>
		public int GetByteLength() {
			int length = 0;
			
			length += 2;
			
			return length;
			
		}
		
		/// <summary>
		/// DomainId is a value type, so the copy shares no state with this instance.
		/// </summary>
		public  GetOltIPMulticastDomainAllGroupsRequest Clone() {
			GetOltIPMulticastDomainAllGroupsRequest copy = new GetOltIPMulticastDomainAllGroupsRequest();
			copy.DomainId = DomainId;
			return copy;
			
		}
		object ICloneable.Clone() {
			return Clone();
		}
	}
	public sealed class GetOltIPMulticastDomainAllGroupsResponse : PackableBase, IMessageResponse, IEquatable<GetOltIPMulticastDomainAllGroupsResponse> {
		private ushort domainId;
		/// <summary>
		/// Starts as an empty list from the constructor; the Groups setter keeps it non-null and
		/// holding the same MinimumEntries and MaximumEntries.
		/// </summary>
		private BoundedList<IgmpOneGroupAddGet> groups;
		

		/// <summary>
		/// Create a new GetOltIPMulticastDomainAllGroupsResponse and initialize all the fields to their default values.
		/// </summary>
		public GetOltIPMulticastDomainAllGroupsResponse() {
			this.domainId = 0;
			this.groups = new BoundedList<IgmpOneGroupAddGet>();
			
		}
		
		public ushort DomainId
		{
			get
			{
				return this.domainId;
			}
			set
			{
				this.domainId = value;
			}
		}
		/// <summary>
		/// The IGMP groups in question
		/// </summary>
		public BoundedList<IgmpOneGroupAddGet> Groups
		{
			get
			{
				return this.groups;
			}
			set
			{
				// Rejecting null lets Pack, Unpack, GetByteLength and Equals use Groups without
				// their own checks.
				if (value == null) {
					throw new ArgumentNullException();
				}
			
				// A replacement must carry the same entry bounds as the list it replaces, so
				// swapping lists cannot change the bounds; Clone below passes through this check
				// too.
				if (value.MinimumEntries != this.groups.MinimumEntries ||
					value.MaximumEntries != this.groups.MaximumEntries)
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}

				this.groups = value;
			}
		}

		ushort IMessagePart.MessageID => (ushort)0x159;

		public bool Equals(GetOltIPMulticastDomainAllGroupsResponse other) {
			if (other == null) {
				return false;
			}
			// Both DomainId and the group entries must match, and a null argument gives false.
			return (DomainId.Equals(other.DomainId))
				&& (Groups.EntriesEqual(other.Groups));
		}
		public override void Pack(BinaryWriter writer) {
			
			writer.Write(DomainId);
			
			// No count is written before the groups, so a reader can find their end only from the
			// end of the data, and nothing may follow them.
			for (int i = 0; i < Groups.Count; ++i) {
				Groups[i].Pack(writer);
			}
			
		}
		public override void Unpack(BinaryReader reader) {
			
			DomainId = reader.ReadUInt16();
			
			// Clearing first makes Unpack replace any groups already held instead of appending to
			// them.
			Groups.Clear();
			// Reads whole IgmpOneGroupAddGet entries until the position reaches the stream's
			// Length, so an empty remainder after DomainId gives an empty list. The stream must
			// support Length and end exactly where this message ends.
			while (reader.BaseStream.Position < reader.BaseStream.Length) {
				IgmpOneGroupAddGet temp_Groups = new IgmpOneGroupAddGet();
				temp_Groups.Unpack(reader);
				Groups.Add(temp_Groups);
			}
			
		}
		
		public int GetByteLength() {
			int length = 0;
			
			// 2 bytes for DomainId plus each group's own length; for example, three groups of n
			// bytes each give 2 + 3n.
			length += 2;
			
			for (int i = 0; i<Groups.Count; ++i) {
				length += Groups[i].GetByteLength();
			}
			return length;
			
		}
		
		public  GetOltIPMulticastDomainAllGroupsResponse Clone() {
			GetOltIPMulticastDomainAllGroupsResponse copy = new GetOltIPMulticastDomainAllGroupsResponse();
			copy.DomainId = DomainId;
			// Assigning through the Groups setter means the cloned list must keep the same
			// MinimumEntries and MaximumEntries, or this throws ArgumentException.
			copy.Groups = Groups.Clone();
			return copy;
			
		}
		object ICloneable.Clone() {
			return Clone();
		}
	}

	/// <summary>
	/// Supplies names, category and field layout for message 0x159: DomainId appears in the
	/// request, response and ID field lists, and Groups appears only in the all and response lists.
	/// </summary>
	internal sealed class GetOltIPMulticastDomainAllGroupsDescriptor : MessageDescriptor {
		public override Type RequestType => typeof(GetOltIPMulticastDomainAllGroupsRequest);
		public override Type ResponseType => typeof(GetOltIPMulticastDomainAllGroupsResponse);
		public override ushort MessageID => (ushort)0x159;
		public override String ShortName => "GetOltIPMulticastDomainAllGroups";
		public override String LongName => "Get OLT IP Multicast Domain All Groups";
		public override String Description => "Retrieve all OLT IGMP groups";

		public override ICategory Category => Categories.Igmp;

		
		public override IEnumerable<IMessageConverter> RequestConverters {
			get {
				return new IMessageConverter[] {
				};
			}			
		}
		
		public override IEnumerable<IMessageConverter> ResponseConverters {
			get {
				return new IMessageConverter[] {
				};
			}			
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields () {
			// Each call returns new descriptor instances, and DomainId comes first in every list.
			return new IFieldDescriptor[] {new DomainIdIDFieldDescriptor()
				,new GroupsResponseFieldDescriptor(),
			};
		}		
		/// <summary>
		/// DomainId is the sole ID field, the same value that SendResult compares between request
		/// and reply.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields () {

			return new IFieldDescriptor[] {new DomainIdIDFieldDescriptor()
				,
			};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields () {
			return new IFieldDescriptor[] {new DomainIdIDFieldDescriptor()
				,
			};
		}	

		public override IEnumerable<IFieldDescriptor> GetResponseFields () {
			return new IFieldDescriptor[] {new DomainIdIDFieldDescriptor()
				,new GroupsResponseFieldDescriptor(),
			};
		}	

		private class DomainIdIDFieldDescriptor : FieldDescriptor<ushort> {
			public override String ShortName => "DomainId";
			public override String LongName => "Domain ID";
			public override String Description => "The domain ID to check";


			/// <summary>
			/// Serves both message types, since each has a DomainId; null throws
			/// ArgumentNullException and any other parent type throws ArgumentException.
			/// </summary>
			public override ushort GetValue(Object parent) {
				if (parent == null) {
					throw new ArgumentNullException("parent");
				}
			
				if (parent is GetOltIPMulticastDomainAllGroupsRequest) {
					return ((GetOltIPMulticastDomainAllGroupsRequest)parent).DomainId;
				} else if (parent is GetOltIPMulticastDomainAllGroupsResponse) {
					return ((GetOltIPMulticastDomainAllGroupsResponse)parent).DomainId;
				} else {
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

			/// <summary>
			/// Same dispatch as GetValue; the value is already a ushort, so the cast leaves it
			/// unchanged.
			/// </summary>
			public override void SetValue(Object parent, UInt16 value) {
				if (parent == null) {
					throw new ArgumentNullException("parent");
				}
			
				if (parent is GetOltIPMulticastDomainAllGroupsRequest) {
					((GetOltIPMulticastDomainAllGroupsRequest)parent).DomainId = (ushort)value;
				} else if (parent is GetOltIPMulticastDomainAllGroupsResponse) {
					((GetOltIPMulticastDomainAllGroupsResponse)parent).DomainId = (ushort)value;
				} else {
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}
		}
		
		/// <summary>
		/// Groups exists only on the response, so this descriptor accepts only a
		/// GetOltIPMulticastDomainAllGroupsResponse as parent.
		/// </summary>
		private class GroupsResponseFieldDescriptor : FieldDescriptor<BoundedList<IgmpOneGroupAddGet>> {
			public override String ShortName => "Groups";
			public override String LongName => "Groups";
			public override String Description => "The IGMP groups in question";

			public override IListFieldInfo GetListInfo() {
				return new ListFieldInfo<IgmpOneGroupAddGet>();
			}

			public override BoundedList<IgmpOneGroupAddGet> GetValue(object parent) {
				if (parent == null) {
					throw new ArgumentNullException("parent");
				}
			
				if (parent is GetOltIPMulticastDomainAllGroupsResponse) {
					return ((GetOltIPMulticastDomainAllGroupsResponse)parent).Groups;
				} else {
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}

			/// <summary>
			/// The list goes through the response's Groups setter, so a null list or one with other
			/// entry bounds throws there.
			/// </summary>
			public override void SetValue(Object parent, BoundedList<IgmpOneGroupAddGet> value) {
				if (parent == null) {
					throw new ArgumentNullException("parent");
				}
			
				if (parent is GetOltIPMulticastDomainAllGroupsResponse) {
					((GetOltIPMulticastDomainAllGroupsResponse)parent).Groups = (BoundedList<IgmpOneGroupAddGet>)value;
				} else {
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}
		}

	}
	#endregion

	#region GetOltIPMulticastDomainBandwidthInUse

		/// <summary>
		/// Use this to send a GetOltIPMulticastDomainBandwidthInUse request
		/// </summary>
	public sealed class GetOltIPMulticastDomainBandwidthInUseRequest : PackableBase, IMessageRequest, IEquatable<GetOltIPMulticastDomainBandwidthInUseRequest> {

		/// <summary>
		/// Create a new GetOltIPMulticastDomainBandwidthInUseRequest
		/// </summary>
		public GetOltIPMulticastDomainBandwidthInUseRequest() {
		}

		/// <summary>
		/// The request has no fields and Pack writes nothing, so this type contributes no payload
		/// bytes to message 0x15A.
		/// </summary>
		ushort IMessagePart.MessageID => (ushort)0x15A;

		/// <summary>
		/// This is the object you get back from sending a GetOltIPMulticastDomainBandwidthInUseRequest
		/// </summary>
		public sealed class SendResult : SendMessageResponse {
			internal SendResult(SendMessageResponse result) : base(result) {
				var req_successful = IsSuccess;
			}

			/// <summary>
			/// This is the GetOltIPMulticastDomainBandwidthInUseRequest you sent to produce this GetOltIPMulticastDomainBandwidthInUseRequest.SendResult
			/// </summary>
			public new GetOltIPMulticastDomainBandwidthInUseRequest Request {
				get {
					return (GetOltIPMulticastDomainBandwidthInUseRequest)(object)base.Request;
				}
			}

			/// <summary>
			/// This is the response message which basically completes the transaction.
			/// Inspect this to see if things went well or not.
			/// </summary>
			public new GetOltIPMulticastDomainBandwidthInUseResponse Response {
				get {
					return (GetOltIPMulticastDomainBandwidthInUseResponse)(object)base.Response;
				}
			}
		}

		/// <summary>
		/// Send this request to an OLT using the default timeout.
		/// </summary>
		public SendResult Send(OltCommunication olt) {
			return new SendResult(olt.Send(this, new GetOltIPMulticastDomainBandwidthInUseResponse()));
		}

		/// <summary>
		/// Send this request to an OLT, setting an explicit timeout
		/// </summary>
		public SendResult Send(OltCommunication olt, TimeSpan timeout) {
			return new SendResult(olt.Send(this, new GetOltIPMulticastDomainBandwidthInUseResponse(), timeout));
		}
		/// <summary>
		/// Send this reqeust to an OLT and specify an explicit timeout in milliseconds.
		/// </summary>
		public SendResult Send(OltCommunication olt, int timeoutMs) {
			return new SendResult(olt.Send(this, new GetOltIPMulticastDomainBandwidthInUseResponse(), timeoutMs));
		}
		
		/// <summary>
		/// With no fields to compare, any non-null request equals any other.
		/// </summary>
		public bool Equals(GetOltIPMulticastDomainBandwidthInUseRequest other) {
			if (other == null) {
				return false;
			}
			return (true);
		}
		public override void Pack(BinaryWriter writer) {
			
		}
		public override void Unpack(BinaryReader reader) {
			
		}
		
		/// <summary>
		/// Zero, matching the empty Pack and Unpack.
		/// </summary>
		public int GetByteLength() {
			int length = 0;
			
			return length;
			
		}
		
		public  GetOltIPMulticastDomainBandwidthInUseRequest Clone() {
			GetOltIPMulticastDomainBandwidthInUseRequest copy = new GetOltIPMulticastDomainBandwidthInUseRequest();
			return copy;
			
		}
		object ICloneable.Clone() {
			return Clone();
		}
	}
	public sealed class GetOltIPMulticastDomainBandwidthInUseResponse : PackableBase, IMessageResponse, IEquatable<GetOltIPMulticastDomainBandwidthInUseResponse> {
		/// <summary>
		/// Starts empty; the PerDomain setter keeps it non-null with unchanged entry bounds.
		/// </summary>
		private BoundedList<OltFifoBandwidthPerDomain> perDomain;
		

		/// <summary>
		/// Create a new GetOltIPMulticastDomainBandwidthInUseResponse and initialize all the fields to their default values.
		/// </summary>
		public GetOltIPMulticastDomainBandwidthInUseResponse() {
			this.perDomain = new BoundedList<OltFifoBandwidthPerDomain>();
			
		}
		
		/// <summary>
		/// Derived from the list rather than stored; the cast keeps the low 16 bits, so 65536
		/// entries would read as 0.
		/// </summary>
		public ushort PerDomainCount
		{
			get
			{
				return (ushort)PerDomain.Count;
			}
		}

		public BoundedList<OltFifoBandwidthPerDomain> PerDomain
		{
			get
			{
				return this.perDomain;
			}
			set
			{
				if (value == null) {
					throw new ArgumentNullException();
				}
			
				// As with Groups above, a replacement list must match the current entry bounds,
				// which also applies to Clone.
				if (value.MinimumEntries != this.perDomain.MinimumEntries ||
					value.MaximumEntries != this.perDomain.MaximumEntries)
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}

				this.perDomain = value;
			}
		}

		ushort IMessagePart.MessageID => (ushort)0x15A;

		public bool Equals(GetOltIPMulticastDomainBandwidthInUseResponse other) {
			if (other == null) {
				return false;
			}
			return (PerDomain.EntriesEqual(other.PerDomain));
		}
		public override void Pack(BinaryWriter writer) {
			
			// This reply leads with a ushort entry count, so two entries put 02 00 before them;
			// Unpack reads exactly that many.
			writer.Write((UInt16)PerDomain.Count);
			
			for (int i = 0; i < PerDomain.Count; ++i) {
				PerDomain[i].Pack(writer);
			}
			
		}
		public override void Unpack(BinaryReader reader) {
			
			// The count read here decides how many entries follow, and bytes after the last entry
			// are left unread.
			UInt16 count_PerDomain = reader.ReadUInt16();
			
			// Clearing first makes the loop count from zero, so exactly count_PerDomain entries
			// are read, and a count of 0 gives an empty list.
			PerDomain.Clear();
			while (PerDomain.Count < count_PerDomain) {
				OltFifoBandwidthPerDomain temp_PerDomain = new OltFifoBandwidthPerDomain();
				temp_PerDomain.Unpack(reader);
				PerDomain.Add(temp_PerDomain);
			}
			
		}
		
		public int GetByteLength() {
			int length = 0;
			
			// 2 bytes for the count, then each entry's own length.
			length += 2;
			
			for (int i = 0; i<PerDomain.Count; ++i) {
				length += PerDomain[i].GetByteLength();
			}
			return length;
			
		}
		
		public  GetOltIPMulticastDomainBandwidthInUseResponse Clone() {
			GetOltIPMulticastDomainBandwidthInUseResponse copy = new GetOltIPMulticastDomainBandwidthInUseResponse();
			// Goes through the PerDomain setter, so the cloned list must keep the same bounds or
			// this throws.
			copy.PerDomain = PerDomain.Clone();
			return copy;
			
		}
		object ICloneable.Clone() {
			return Clone();
		}
	}
	#endregion
}
