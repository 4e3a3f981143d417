/*
 * Registers message 308 with the message framework. It names the request and response types, gives
 * the message its names and description, and declares no converters. The single field, TargetPort,
 * is returned as the ID field and as both the request field and the response field. The field
 * descriptor reads or writes TargetPort on either a request or a response, so one instance covers
 * both directions.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1 {

	/// <summary>
	/// Ties request and response types to message 308 in the Telbezo category.
	/// </summary>
	internal class TelbezoOnuClearMulticastGroupsDescriptor : MessageDescriptor {
		public TelbezoOnuClearMulticastGroupsDescriptor()
			: base(typeof(TelbezoOnuClearMulticastGroupsRequest), typeof(TelbezoOnuClearMulticastGroupsResponse),
				308, "TelbezoOnuClearMulticastGroups", "Telbezo ONU Clear Multicast Groups", "Clear all multicast groups from a port", Categories.Telbezo) {
		}

		/// <summary>
		/// Each call returns a new empty array, so no converters are applied to the request. The
		/// response side below is the same.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters {
			get { return new IMessageConverter[] {}; }
		}
		public override IEnumerable<IMessageConverter> ResponseConverters {
			get { return new IMessageConverter[] {}; }
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields() {
			return new IFieldDescriptor[] {
				new TelbezoOnuClearMulticastGroups_IDField_TargetPortFieldDescriptor(),
			};
		}
		/// <summary>
		/// TargetPort is the only ID field. The request's SendResult checks that the response
		/// echoes this same value.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields() {
			return new IFieldDescriptor[] {
				new TelbezoOnuClearMulticastGroups_IDField_TargetPortFieldDescriptor(),
			};
		}
		/// <summary>
		/// The request and response field lists both hold only TargetPort, because neither message
		/// type carries any other field.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields() {
			return new IFieldDescriptor[] {
				new TelbezoOnuClearMulticastGroups_IDField_TargetPortFieldDescriptor(),
			};
		}
		public override IEnumerable<IFieldDescriptor> GetResponseFields() {
			return new IFieldDescriptor[] {
				new TelbezoOnuClearMulticastGroups_IDField_TargetPortFieldDescriptor(),
			};
		}
	}


	/// <summary>
	/// Reads or writes TargetPort on either a request or a response. Set goes through the property
	/// setter, so a null value throws.
	/// </summary>
	internal class TelbezoOnuClearMulticastGroups_IDField_TargetPortFieldDescriptor : FieldDescriptor<TelbezoOnuPortLabel, TelbezoOnuClearMulticastGroupsRequest, TelbezoOnuClearMulticastGroupsResponse> {
		public TelbezoOnuClearMulticastGroups_IDField_TargetPortFieldDescriptor()
			: base("TargetPort", "Target Port", "Target ONU port") {
		}

		public override TelbezoOnuPortLabel GetValue(TelbezoOnuClearMulticastGroupsRequest parent) {
			return parent.TargetPort;
		}
		public override void SetValue(TelbezoOnuClearMulticastGroupsRequest parent, TelbezoOnuPortLabel value) {
			parent.TargetPort = value;
		}
		public override TelbezoOnuPortLabel GetValue(TelbezoOnuClearMulticastGroupsResponse parent) {
			return parent.TargetPort;
		}
		public override void SetValue(TelbezoOnuClearMulticastGroupsResponse parent, TelbezoOnuPortLabel value) {
			parent.TargetPort = value;
		}
	}
}
