/*
 * Defines the reply to a GetCcOnuPortMulticastVlan query, which is a target port followed by a run
 * of VLAN tags packed back to back with no count. GetCcOnuPortMulticastVlanResponseBase holds the
 * two fields and their binary packing. GetCcOnuPortMulticastVlanResponse adds message ID 0x114,
 * cloning, and conversion into Add and Delete requests that carry the same fields. The descriptor
 * registers the request/response pair under that ID and lists which fields identify, request or
 * answer the message. The two field descriptors give the framework get and set access to
 * TargetPort and VlanTags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System.IO;

namespace Ixnedex.Host.Messages.Version1 {
	public class GetCcOnuPortMulticastVlanResponseBase : PackableNotifyBase, IEquatable<GetCcOnuPortMulticastVlanResponseBase> {
		/// <summary>
		/// Both fields are created here so the properties are never null, and the list made here
		/// fixes the MinimumEntries and MaximumEntries that the VlanTags setter demands of any
		/// replacement.
		/// </summary>
		public GetCcOnuPortMulticastVlanResponseBase() {
			targetPort = new TelbezoOnuPortLabel();
			vlanTags = new BoundedList<VlanTag>();
		}

		/// <summary>
		/// Tags are appended to the list the default constructor created rather than replacing it,
		/// so its bounds stay in force; a null targetPort throws from the setter.
		/// </summary>
		public GetCcOnuPortMulticastVlanResponseBase(TelbezoOnuPortLabel targetPort, IEnumerable<VlanTag> vlanTags)
			: this() {
			TargetPort = targetPort;
			VlanTags.AddRange(vlanTags);
		}

		public GetCcOnuPortMulticastVlanResponseBase(TelbezoOnuPortLabel targetPort, params VlanTag[] vlanTags)
			: this() {
			TargetPort = targetPort;
			VlanTags.AddRange(vlanTags);
		}

		TelbezoOnuPortLabel targetPort;
		public TelbezoOnuPortLabel TargetPort {
			get {
				return targetPort;
			}
			set {
				// Assigning the instance already held returns before the null check and raises no
				// PropertyChanged event.
				if((Object)value == (Object)TargetPort)
					return;
				if(value == null)
					throw new ArgumentNullException();
				targetPort = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
			}
		}

		BoundedList<VlanTag> vlanTags;
		public BoundedList<VlanTag> VlanTags {
			get {
				return vlanTags;
			}
			set {
				if((Object)value == (Object)VlanTags)
					return;
				if(value == null)
					throw new ArgumentNullException();
				// A replacement must have the same MinimumEntries and MaximumEntries as the list
				// it replaces; for example, a list bounded 0..8 cannot be swapped for one bounded
				// 1..8.
				if(value.MinimumEntries != vlanTags.MinimumEntries
						|| value.MaximumEntries != vlanTags.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				vlanTags = value;
				OnPropertyChanged(new PropertyChangedEventArgs("VlanTags"));
			}
		}

		/// <summary>
		/// Ports are compared with TargetPort.Equals and tags entry by entry through EntriesEqual;
		/// a null other gives false.
		/// </summary>
		public bool Equals(GetCcOnuPortMulticastVlanResponseBase other) {
			if((Object)other == null)
				return false;
			return TargetPort.Equals(other.TargetPort)
				&& VlanTags.EntriesEqual(other.VlanTags);
		}

		/// <summary>
		/// Writes the port, then each tag in list order; no tag count is written, so a reader can
		/// find the end of the list only from the end of the stream.
		/// </summary>
		public override void Pack(BinaryWriter writer) {
			TargetPort.Pack(writer);
			for(int i = 0; i < VlanTags.Count; i++) {
				VlanTags[i].Pack(writer);
			}
		}

		public override void Unpack(BinaryReader reader) {
			try {
				TargetPort.Unpack(reader);
			} catch(MessageUnpackException ex) {
				throw new MessageUnpackException("TargetPort", ex.FailurePath);
			}
			try {
				// Clearing first means unpacking into an existing object replaces its tags instead
				// of appending to them.
				VlanTags.Clear();
				// Reads tags until the stream is exhausted, so VlanTags must be the last thing in
				// the stream; a port with nothing after it yields an empty list.
				while(reader.BaseStream.Position < reader.BaseStream.Length) {
					var entry = new VlanTag();
					entry.Unpack(reader);
					VlanTags.Add(entry);
				}
			} catch(Exception) {
				throw new MessageUnpackException("VlanTags");
			}
		}

		/// <summary>
		/// Counts a fixed 8 bytes plus 2 per tag; with three tags the result is 8 + 6 = 14.
		/// </summary>
		public virtual int GetByteLength() {
			int length = 0;
			length += 8;
			length += 2 * VlanTags.Count;
			return length;
		}
	}

	public class GetCcOnuPortMulticastVlanResponse : GetCcOnuPortMulticastVlanResponseBase, IMessageResponse, IEquatable<GetCcOnuPortMulticastVlanResponse> {
		public GetCcOnuPortMulticastVlanResponse() {}

		ushort IMessagePart.MessageID {
			get {
				// Matches the ID that the descriptor below registers for this message.
				return 0x114;
			}
		}

		public bool Equals(GetCcOnuPortMulticastVlanResponse other) {
			if((Object)other == null)
				return false;
			return base.Equals(other);
		}

		public override void Pack(BinaryWriter writer) {
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader) {
			base.Unpack(reader);
		}

		public override int GetByteLength() {
			int length = base.GetByteLength();
			return length;
		}

		/// <summary>
		/// Copies go through the property setters, so the cloned port must be non-null and the
		/// cloned list must keep the source list's bounds.
		/// </summary>
		public GetCcOnuPortMulticastVlanResponse Clone() {
			var message = new GetCcOnuPortMulticastVlanResponse();
			message.TargetPort = TargetPort.Clone();
			message.VlanTags = VlanTags.Clone();
			return message;
		}
		object ICloneable.Clone() {
			return Clone();
		}

		/// <summary>
		/// The Add and Delete conversions copy exactly the same two fields, so a queried port and
		/// tag set can be re-sent as either request.
		/// </summary>
		public AddCcOnuPortMulticastVlanRequest ToAddRequest() {
			var message = new AddCcOnuPortMulticastVlanRequest();
			message.TargetPort = TargetPort.Clone();
			message.VlanTags = VlanTags.Clone();
			return message;
		}

		public DeleteCcOnuPortMulticastVlanRequest ToDeleteRequest() {
			var message = new DeleteCcOnuPortMulticastVlanRequest();
			message.TargetPort = TargetPort.Clone();
			message.VlanTags = VlanTags.Clone();
			return message;
		}
	}

	class GetCcOnuPortMulticastVlanDescriptor : MessageDescriptor {
		public GetCcOnuPortMulticastVlanDescriptor()
			: base(typeof(GetCcOnuPortMulticastVlanRequest), typeof(GetCcOnuPortMulticastVlanResponse),
			0x114,
			"GetCcOnuPortMulticastVlan",
			"Get Cc ONU Port Multicast Vlan",
			"Manage multicast VLANs on an ONU port",
			Categories.Telbezo) { }
		/// <summary>
		/// Each read builds new converter arrays; a Get request converts into Add or Delete
		/// responses under IDs 0x115 and 0x116 through the static helpers below.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters {
			get {
				IMessageConverter[] converters = new IMessageConverter[2];
				converters[0] = new MessageConverter<GetCcOnuPortMulticastVlanRequest, AddCcOnuPortMulticastVlanResponse>(
					"Add Cc ONU Port Multicast Vlan Response",
					0x115, ToAddResponse);
				converters[1] = new MessageConverter<GetCcOnuPortMulticastVlanRequest, DeleteCcOnuPortMulticastVlanResponse>(
					"Delete Cc ONU Port Multicast Vlan Response",
					0x116, ToDeleteResponse);
				return converters;
			}
		}
		public override IEnumerable<IMessageConverter> ResponseConverters {
			get {
				IMessageConverter[] converters = new IMessageConverter[2];
				converters[0] = new MessageConverter<GetCcOnuPortMulticastVlanResponse, AddCcOnuPortMulticastVlanRequest>(
					"Add Cc ONU Port Multicast Vlan Request",
					0x115, ToAddRequest);
				converters[1] = new MessageConverter<GetCcOnuPortMulticastVlanResponse, DeleteCcOnuPortMulticastVlanRequest>(
					"Delete Cc ONU Port Multicast Vlan Request",
					0x116, ToDeleteRequest);
				return converters;
			}
		}
		private static AddCcOnuPortMulticastVlanResponse ToAddResponse(GetCcOnuPortMulticastVlanRequest source) {
			return source.ToAddResponse();
		}
		private static DeleteCcOnuPortMulticastVlanResponse ToDeleteResponse(GetCcOnuPortMulticastVlanRequest source) {
			return source.ToDeleteResponse();
		}
		private static AddCcOnuPortMulticastVlanRequest ToAddRequest(GetCcOnuPortMulticastVlanResponse source) {
			return source.ToAddRequest();
		}
		private static DeleteCcOnuPortMulticastVlanRequest ToDeleteRequest(GetCcOnuPortMulticastVlanResponse source) {
			return source.ToDeleteRequest();
		}
		/// <summary>
		/// VlanTags appears only in the full and response field lists, while TargetPort is the sole
		/// ID field and the sole request field.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields() {
			IFieldDescriptor[] ret = new IFieldDescriptor[2];
			ret[0] = new GetCcOnuPortMulticastVlan_IDField_TargetPortFieldDescriptor();
			ret[1] = new GetCcOnuPortMulticastVlan_Response_VlanTagsFieldDescriptor();
			return ret;
		}
		public override IEnumerable<IFieldDescriptor> GetIDFields() {
			IFieldDescriptor[] ret = new IFieldDescriptor[1];
			ret[0] = new GetCcOnuPortMulticastVlan_IDField_TargetPortFieldDescriptor();
			return ret;
		}
		public override IEnumerable<IFieldDescriptor> GetRequestFields() {
			IFieldDescriptor[] ret = new IFieldDescriptor[1];
			ret[0] = new GetCcOnuPortMulticastVlan_IDField_TargetPortFieldDescriptor();
			return ret;
		}
		public override IEnumerable<IFieldDescriptor> GetResponseFields() {
			IFieldDescriptor[] ret = new IFieldDescriptor[2];
			ret[0] = new GetCcOnuPortMulticastVlan_IDField_TargetPortFieldDescriptor();
			ret[1] = new GetCcOnuPortMulticastVlan_Response_VlanTagsFieldDescriptor();
			return ret;
		}
	}

	/// <summary>
	/// One descriptor serves both the request and response bases, reading and writing TargetPort on
	/// whichever is passed; on the response side the property setter rejects null.
	/// </summary>
	class GetCcOnuPortMulticastVlan_IDField_TargetPortFieldDescriptor : FieldDescriptor<TelbezoOnuPortLabel, GetCcOnuPortMulticastVlanRequestBase, GetCcOnuPortMulticastVlanResponseBase> {
		public GetCcOnuPortMulticastVlan_IDField_TargetPortFieldDescriptor()
			: base("TargetPort", "Target Port", "Target ONU port") {}

		public override TelbezoOnuPortLabel GetValue(GetCcOnuPortMulticastVlanRequestBase parent) {
			return parent.TargetPort;
		}
		public override void SetValue(GetCcOnuPortMulticastVlanRequestBase parent, TelbezoOnuPortLabel value) {
			parent.TargetPort = value;
		}

		public override TelbezoOnuPortLabel GetValue(GetCcOnuPortMulticastVlanResponseBase parent) {
			return parent.TargetPort;
		}
		public override void SetValue(GetCcOnuPortMulticastVlanResponseBase parent, TelbezoOnuPortLabel value) {
			parent.TargetPort = value;
		}
	}

	/// <summary>
	/// Bound only to the response base; GetListInfo reports VlanTag as the element type, and
	/// SetValue is subject to the bounds check in the VlanTags setter.
	/// </summary>
	class GetCcOnuPortMulticastVlan_Response_VlanTagsFieldDescriptor : FieldDescriptor<BoundedList<VlanTag>, GetCcOnuPortMulticastVlanResponseBase> {
		public GetCcOnuPortMulticastVlan_Response_VlanTagsFieldDescriptor()
			: base("VlanTags", "Vlan Tags", "Multicast VLAN tags") {}

		public override IListFieldInfo GetListInfo() {
			return new ListFieldInfo<VlanTag>();
		}
		public override BoundedList<VlanTag> GetValue(GetCcOnuPortMulticastVlanResponseBase parent) {
			return parent.VlanTags;
		}
		public override void SetValue(GetCcOnuPortMulticastVlanResponseBase parent, BoundedList<VlanTag> value) {
			parent.VlanTags = value;
		}
	}

}
