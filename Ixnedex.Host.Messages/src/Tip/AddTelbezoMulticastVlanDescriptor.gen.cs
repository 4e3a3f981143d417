/*
 * Registers the Add Multicast VLAN message, ID 0x0115, with the message framework: its request and
 * response types, display names, TELBEZO category, and the field descriptors on each side. The
 * converter lists turn a request into a Get response (0x0114) or a Delete request (0x0116), and a
 * response into a Get request or a Delete response, each by calling the message's own conversion
 * method. TargetPort is the only ID field and appears in every field list, while VlanTags appears
 * only in the full and request field lists.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip
{
	#region AddTelbezoMulticastVlan
	/// <summary>
	/// Message descriptor for the AddTelbezoMulticastVlan message.
	/// Also describes the associated request and response messages.
	/// To gain access to a list of MessageDescriptors look into the OltCommunication.TypeLibrary object.
	/// </summary>
	internal class AddTelbezoMulticastVlanDescriptor : MessageDescriptor
	{
        /// <summary>
        /// The request and the response share ID 0x0115 and sit under the TELBEZO category.
        /// </summary>
        public AddTelbezoMulticastVlanDescriptor()
			:base(
				typeof(AddTelbezoMulticastVlanRequest),
				typeof(AddTelbezoMulticastVlanResponse),
				0x0115,
				@"AddTelbezoMulticastVlan",
				@"TELBEZO Add Multicast VLAN",
				@"Manage multicast VLANs on an ONU port",
                Categories.Telbezo
			)
		{}

		#region Conversion Methods
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// Each get builds a new array and new converters, each pairing a target display
				// name and message ID with one of the static wrappers below.
				return new IMessageConverter[] {
					new MessageConverter<AddTelbezoMulticastVlanRequest, GetTelbezoMulticastVlanResponse>(@"TELBEZO Get Multicast VLAN Response", 0x0114, ToGetResponse),
					new MessageConverter<AddTelbezoMulticastVlanRequest, DeleteTelbezoMulticastVlanRequest>(@"TELBEZO Delete Multicast VLAN Request", 0x0116, ToDeleteRequest)
				};
			}
		}
		/// <summary>
		/// These static wrappers supply the converter delegates; the request's conversions clone
		/// both TargetPort and VlanTags into the new message.
		/// </summary>
		private static GetTelbezoMulticastVlanResponse ToGetResponse(AddTelbezoMulticastVlanRequest source) { return source.ToGetResponse(); }
		private static DeleteTelbezoMulticastVlanRequest ToDeleteRequest(AddTelbezoMulticastVlanRequest source) { return source.ToDeleteRequest(); }
		/// <summary>
		/// The response-side conversions copy only TargetPort into the new message.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[] {
					new MessageConverter<AddTelbezoMulticastVlanResponse, GetTelbezoMulticastVlanRequest>(@"TELBEZO Get Multicast VLAN Request", 0x0114, ToGetRequest),
					new MessageConverter<AddTelbezoMulticastVlanResponse, DeleteTelbezoMulticastVlanResponse>(@"TELBEZO Delete Multicast VLAN Response", 0x0116, ToDeleteResponse)
				};
			}
		}
		private static GetTelbezoMulticastVlanRequest ToGetRequest(AddTelbezoMulticastVlanResponse source) { return source.ToGetRequest(); }
		private static DeleteTelbezoMulticastVlanResponse ToDeleteResponse(AddTelbezoMulticastVlanResponse source) { return source.ToDeleteResponse(); }
		#endregion
		/// <summary>
		/// New descriptor instances are created on every call, so callers never share descriptor
		/// objects between lists.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]{
				new GetTelbezoMulticastVlan_IDField_TargetPortFieldDescriptor()
				, new GetTelbezoMulticastVlan_Response_VlanTagsFieldDescriptor()
			};
		}
		/// <summary>
		/// TargetPort alone identifies the entry; the request's SendResult throws
		/// IDFieldMismatchException when a successful response carries a different TargetPort.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]{
				new GetTelbezoMulticastVlan_IDField_TargetPortFieldDescriptor()
			};
		}
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]{
				new GetTelbezoMulticastVlan_IDField_TargetPortFieldDescriptor()
				, new GetTelbezoMulticastVlan_Response_VlanTagsFieldDescriptor()
			};
		}
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]{
				new GetTelbezoMulticastVlan_IDField_TargetPortFieldDescriptor()
			};
		}
	}

	#endregion
}
