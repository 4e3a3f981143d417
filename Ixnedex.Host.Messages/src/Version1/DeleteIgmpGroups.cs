/*
 * Defines message 220, which asks the OLT to delete or leave IGMP groups by group IP, together
 * with its empty reply and the metadata that describes both. A caller fills the request's bounded
 * Groups list and calls Send or TrySend. Either one pairs the request with a fresh response
 * object, passes both to OltCommunication.Send, and wraps the outcome in a SendResult with typed
 * Request and Response. On the wire the request is a 16-bit entry count followed by each entry's
 * packed bytes, and Pack, Unpack and GetByteLength all follow that layout. The descriptor classes
 * expose GroupsCount as a read-only derived field and Groups as an editable list tied to that
 * count.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using System.IO;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1 {
	public class DeleteIgmpGroupsRequest : PackableNotifyBase, IMessageRequest, IEquatable<DeleteIgmpGroupsRequest>, ICloneable {
		
		/// <summary>
		/// Never null: the constructor creates it and the setter rejects null, so members use it
		/// without checks.
		/// </summary>
		private BoundedList<Ixnedex.Host.Messages.Version1.Structures.IgmpOneGroupLeave> groups;
		public DeleteIgmpGroupsRequest() {
			groups = new BoundedList<Ixnedex.Host.Messages.Version1.Structures.IgmpOneGroupLeave>();
		}
		
		/// <summary>
		/// Both list-taking constructors run the parameterless one first, so the list exists before
		/// AddRange fills it.
		/// </summary>
		public DeleteIgmpGroupsRequest(IEnumerable<Ixnedex.Host.Messages.Version1.Structures.IgmpOneGroupLeave> groups) : this() {
			Groups.AddRange(groups);
		}
		
		public DeleteIgmpGroupsRequest(params Ixnedex.Host.Messages.Version1.Structures.IgmpOneGroupLeave[] groups) : this() {
			Groups.AddRange(groups);
		}
		
		public ushort GroupsCount {
			// Derived from the list on every read; unchecked makes a count above 65535 wrap
			// instead of throwing, so 65536 entries read as 0.
			get { return unchecked((ushort)Groups.Count); }
		}
		
		public BoundedList<Ixnedex.Host.Messages.Version1.Structures.IgmpOneGroupLeave> Groups {
			get { return groups; }
			set {
				// Assigning the current list returns early and raises no change event.
				if (value == Groups) return;
				if (value == null) throw new ArgumentNullException();
				// The replacement must have the same entry limits as the list it replaces, so the
				// bounds fixed at construction stay the same for the life of the message.
				if (value.MinimumEntries != groups.MinimumEntries || value.MaximumEntries != groups.MaximumEntries) 
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				groups = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Groups"));
			}
		}
		
		/// <summary>
		/// Matches the response's MessageID and the 220 registered in DeleteIgmpGroupsDescriptor.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 220; } }
		public SendResult TrySend(OltCommunication olt) {
			// The new empty response is the object OltCommunication.Send is given for the reply,
			// and it is the type SendResult.Response casts to.
			return new SendResult(olt.Send(this, new DeleteIgmpGroupsResponse()));
		}
		/// <summary>
		/// Each Send overload runs the matching TrySend and then calls ThrowErrorExceptions on the
		/// result; TrySend returns the result without that call.
		/// </summary>
		public SendResult Send(OltCommunication olt) {
			SendResult res = TrySend(olt);
			res.ThrowErrorExceptions();
			return res;
		}
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout) {
			return new SendResult(olt.Send(this, new DeleteIgmpGroupsResponse(), timeout));
		}
		public SendResult Send(OltCommunication olt, TimeSpan timeout) {
			SendResult res = TrySend(olt, timeout);
			res.ThrowErrorExceptions();
			return res;
		}
		public SendResult TrySend(OltCommunication olt, int timeoutMs) {
			return new SendResult(olt.Send(this, new DeleteIgmpGroupsResponse(), timeoutMs));
		}
		public SendResult Send(OltCommunication olt, int timeoutMs) {
			SendResult res = TrySend(olt, timeoutMs);
			res.ThrowErrorExceptions();
			return res;
		}
		
		public bool Equals(DeleteIgmpGroupsRequest other)
		{
			if ((object)other == null) return false;
			// Only the entries are compared; which list instance holds them does not matter.
			return	Groups.EntriesEqual(other.Groups);
		}
		
		public override void Pack(BinaryWriter writer) {
			// Layout: a 2-byte count, then each entry in list order, which is the order Unpack
			// reads.
			writer.Write((ushort)Groups.Count);
			for (int i = 0; i < Groups.Count; i++) {
				Groups[i].Pack(writer);
			}
		}
		public override void Unpack(BinaryReader reader) {
			ushort Groups_count;

			try {
				// A failure to read the count, such as a stream that ends early, is reported with
				// the path GroupsCount.
				Groups_count = reader.ReadUInt16();
			} catch (Exception) {
				throw new MessageUnpackException("GroupsCount");
			}
			try {
				// Clearing first means the list holds only what this stream carries, so unpacking
				// into a reused message never appends to old entries.
				Groups.Clear();
				// Reads exactly the count from the header: a count of 3 creates, unpacks and adds
				// three fresh entries, and a count of 0 leaves the list empty.
				while (Groups.Count < Groups_count) {
					Ixnedex.Host.Messages.Version1.Structures.IgmpOneGroupLeave new_GroupsEntry = new Ixnedex.Host.Messages.Version1.Structures.IgmpOneGroupLeave();
					new_GroupsEntry.Unpack(reader);
					Groups.Add(new_GroupsEntry);
				}
			} catch (MessageUnpackException ex) {
				throw new MessageUnpackException("Groups", ex.FailurePath);
			}
		}
		
		public virtual int GetByteLength() {
			int ret = 0;
			
			// The 2 bytes are for the count; each entry then adds its own length, so three entries
			// of n bytes each give 2 + 3n.
			ret += 2;
			for (int i = 0; i < Groups.Count; i++) {
				ret += Groups[i].GetByteLength();
			}
			return ret;
		}
		
		public DeleteIgmpGroupsRequest Clone() {
			var ret = new DeleteIgmpGroupsRequest();
			// Goes through the Groups setter, so the cloned list's limits are checked against the
			// new instance's list.
			ret.Groups = Groups.Clone();
			return ret;
		}
		object ICloneable.Clone() {
			return Clone();
		}
		
		/// <summary>
		/// Wraps the generic send result and casts Request and Response back to this message's own
		/// types.
		/// </summary>
		public class SendResult : SendMessageResponse {
			internal SendResult(SendMessageResponse result) : base(result) {}
			new public DeleteIgmpGroupsRequest Request { get { return (DeleteIgmpGroupsRequest)base.Request; } }
			new public DeleteIgmpGroupsResponse Response { get { return (DeleteIgmpGroupsResponse)base.Response; } }
		} // class SendResult
	} // public class DeleteIgmpGroupsRequest : PackableNotifyBase
	
	public class DeleteIgmpGroupsResponse : PackableNotifyBase, IMessageResponse, IEquatable<DeleteIgmpGroupsResponse>, ICloneable {
		
		public DeleteIgmpGroupsResponse() {
		}
		
		ushort IMessagePart.MessageID { get { return 220; } }
		
		/// <summary>
		/// With no fields to compare, any two non-null responses are equal.
		/// </summary>
		public bool Equals(DeleteIgmpGroupsResponse other)
		{
			if ((object)other == null) return false;
			return	true;
		}
		
		/// <summary>
		/// Packs and unpacks nothing, in line with a byte length of 0.
		/// </summary>
		public override void Pack(BinaryWriter writer) {
		}
		public override void Unpack(BinaryReader reader) {
		}
		
		public virtual int GetByteLength() {
			int ret = 0;
			return ret;
		}
		
		public DeleteIgmpGroupsResponse Clone() {
			var ret = new DeleteIgmpGroupsResponse();
			return ret;
		}
		object ICloneable.Clone() {
			return Clone();
		}
		
	} // public class DeleteIgmpGroupsResponse : PackableNotifyBase
	
	/// <summary>
	/// Registers the request and response types under ID 220 with their names, description and the
	/// IGMP category.
	/// </summary>
	class DeleteIgmpGroupsDescriptor : MessageDescriptor {
		public DeleteIgmpGroupsDescriptor() : base(typeof(DeleteIgmpGroupsRequest), typeof(DeleteIgmpGroupsResponse), 220, "DeleteIgmpGroups", "Delete IGMP Groups", "OLT IGMP groups by group IP delete/leave", Categories.Igmp) {
		}
		/// <summary>
		/// No converters are supplied in either direction; both properties return empty arrays.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters {
			get {
				return new IMessageConverter[] 
				{
				};
			}
		}
		
		public override IEnumerable<IMessageConverter> ResponseConverters {
			get {
				return new IMessageConverter[] 
				{
				};
			}
		}
		
		/// <summary>
		/// The response has no fields, so the full field list is the same as the request field
		/// list.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields() {
			return new IFieldDescriptor[] {
				new DeleteIgmpGroups_Request_GroupsCountFieldDescriptor(),
				new DeleteIgmpGroups_Request_GroupsFieldDescriptor()
			};
		}
		public override IEnumerable<IFieldDescriptor> GetRequestFields() {
			return new IFieldDescriptor[] {
				new DeleteIgmpGroups_Request_GroupsCountFieldDescriptor(),
				new DeleteIgmpGroups_Request_GroupsFieldDescriptor()
			};
		}
	}
	
	class DeleteIgmpGroups_Request_GroupsCountFieldDescriptor : FieldDescriptor<ushort, DeleteIgmpGroupsRequest> {
		public DeleteIgmpGroups_Request_GroupsCountFieldDescriptor() : base("GroupsCount", "Groups Count", "Number of elements in Groups") {
		}
		/// <summary>
		/// GroupsCount is derived from the list length, so it can be read but never set.
		/// </summary>
		public override bool CanSetValue { get { return false; } }
		public override ushort GetValue(DeleteIgmpGroupsRequest parent) {
			return parent.GroupsCount;
		}
	}
	class DeleteIgmpGroups_Request_GroupsFieldDescriptor : FieldDescriptor<BoundedList<Ixnedex.Host.Messages.Version1.Structures.IgmpOneGroupLeave>, DeleteIgmpGroupsRequest> {
		public DeleteIgmpGroups_Request_GroupsFieldDescriptor() : base("Groups", "Groups", "The IGMP groups in question") {
		}
		public override IListFieldInfo GetListInfo() {
			// Names the GroupsCount descriptor as the field that reports this list's length.
			return new ListFieldInfo< Ixnedex.Host.Messages.Version1.Structures.IgmpOneGroupLeave>(null, null ,new DeleteIgmpGroups_Request_GroupsCountFieldDescriptor());
		}
		public override BoundedList<Ixnedex.Host.Messages.Version1.Structures.IgmpOneGroupLeave> GetValue(DeleteIgmpGroupsRequest parent) {
			return parent.Groups;
		}
		
		public override void SetValue(DeleteIgmpGroupsRequest parent, BoundedList<Ixnedex.Host.Messages.Version1.Structures.IgmpOneGroupLeave> value) {
			// Passes through the request's Groups setter, so null or a list with different entry
			// limits throws.
			parent.Groups = value;
		}
	}

} // namespace
