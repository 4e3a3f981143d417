/*
 * Describes the message with ID 507 to the message framework: its request and response types,
 * names, Layer3 category and the fields each side carries. DestID is the ID field and is on both
 * request and response, while Ip is only on the request. No converters to other messages are
 * offered. Each field descriptor reads and writes its value through the matching property of the
 * request or response object.
 */
namespace Ixnedex.Host.Messages.Tip {
	using System;
	using System.Collections.Generic;
	using Ixnedex.Host.MessageFramework;
	using Utilities;

	internal class DeleteIpv4StaticBindingSDescriptor : MessageDescriptor {
		public DeleteIpv4StaticBindingSDescriptor()
			: base(typeof(DeleteIpv4StaticBindingSRequest), typeof(DeleteIpv4StaticBindingSResponse), (ushort)507, "DeleteIpv4StaticBindingS", "Delete IPv4 Static Binding(s)", "Delete statically provisioned IPv4 DHCP binding(s)", Categories.Layer3) {
		}

		/// <summary>
		/// Returns an empty array, so this request cannot be converted to any other message; a new
		/// array is built on every get.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters {
			get {
				IMessageConverter[] items = {
					};
				return items;
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters {
			get {
				IMessageConverter[] items = {
					};
				return items;
			}
		}

		/// <summary>
		/// Every call builds new descriptor instances; DestID is listed before Ip, the same order
		/// in which the request packs them.
		/// </summary>
		override public IEnumerable<IFieldDescriptor> GetAllFields() {
			IFieldDescriptor[] fields = {
				new DeleteIpv4StaticBindingS_IDField_DestIDFieldDescriptor(), 
				new DeleteIpv4StaticBindingS_Request_IpFieldDescriptor()
			};
			return fields;
		}

		/// <summary>
		/// DestID is the only ID field; SendResult compares this field to check that a successful
		/// response echoes the request's DestID.
		/// </summary>
		override public IEnumerable<IFieldDescriptor> GetIDFields() {
			IFieldDescriptor[] fields = {
				new DeleteIpv4StaticBindingS_IDField_DestIDFieldDescriptor()
			};
			return fields;
		}

		override public IEnumerable<IFieldDescriptor> GetRequestFields() {
			IFieldDescriptor[] fields = {
				new DeleteIpv4StaticBindingS_IDField_DestIDFieldDescriptor(), 
				new DeleteIpv4StaticBindingS_Request_IpFieldDescriptor()
			};
			return fields;
		}

		/// <summary>
		/// The response carries no Ip, so only DestID is listed.
		/// </summary>
		override public IEnumerable<IFieldDescriptor> GetResponseFields() {
			IFieldDescriptor[] fields = {
				new DeleteIpv4StaticBindingS_IDField_DestIDFieldDescriptor()
			};
			return fields;
		}
	}

	/// <summary>
	/// Implements both the request and response accessors, so one instance serves the ID field on
	/// either side.
	/// </summary>
	internal class DeleteIpv4StaticBindingS_IDField_DestIDFieldDescriptor : FieldDescriptor<UInt16, DeleteIpv4StaticBindingSRequest, DeleteIpv4StaticBindingSResponse> {
		public DeleteIpv4StaticBindingS_IDField_DestIDFieldDescriptor()
			: base("DestID", "Dest I D", "Target destination ID, 0 for all destinations") {
		}

		override public UInt16 GetValue(DeleteIpv4StaticBindingSRequest parent) {
			return (UInt16)parent.DestID;
		}

		override public void SetValue(DeleteIpv4StaticBindingSRequest parent, UInt16 value) {
			parent.DestID = value;
			return;
		}

		override public UInt16 GetValue(DeleteIpv4StaticBindingSResponse parent) {
			return (UInt16)parent.DestID;
		}

		override public void SetValue(DeleteIpv4StaticBindingSResponse parent, UInt16 value) {
			parent.DestID = value;
			return;
		}

	}

	internal class DeleteIpv4StaticBindingS_Request_IpFieldDescriptor : FieldDescriptor<IpAddress, DeleteIpv4StaticBindingSRequest> {
		public DeleteIpv4StaticBindingS_Request_IpFieldDescriptor()
			: base("Ip", "IP", "IP address, 0 for all entries") {
		}

		override public IpAddress GetValue(DeleteIpv4StaticBindingSRequest parent) {
			return (IpAddress)parent.Ip;
		}

		/// <summary>
		/// Assigning through the Ip property means a null value throws ArgumentNullException, and a
		/// value equal by == to the current one raises no PropertyChanged.
		/// </summary>
		override public void SetValue(DeleteIpv4StaticBindingSRequest parent, IpAddress value) {
			parent.Ip = value;
			return;
		}
	}
}
