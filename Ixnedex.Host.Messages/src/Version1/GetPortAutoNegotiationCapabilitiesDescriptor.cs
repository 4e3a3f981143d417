/*
 * Registers the Get Port Auto Negotiation Capabilities exchange with the message framework. It
 * names the request and response types, links each one to its Set counterpart through converters,
 * and lists which fields identify the port and which fields each direction carries. Each property
 * and method builds a new array on every call.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.MessageFramework.RegistrationManager;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
	internal class GetPortAutoNegotiationCapabilitiesDescriptor : MessageDescriptor
	{
		#region Constructors
		/// <summary>
		/// Base arguments are the request type, the response type, the message ID 128 (matching
		/// IMessagePart.MessageID on both classes), a short name, a display name, a description and
		/// a category.
		/// </summary>
		public GetPortAutoNegotiationCapabilitiesDescriptor()
			: base(typeof(GetPortAutoNegotiationCapabilitiesRequest), typeof(GetPortAutoNegotiationCapabilitiesResponse),
					128, "GetPortAutoNegotiationCapabilities", 
					"Get Port Auto Negotiation Capabilities", "Manage ONU port auto-negotiation capabilities", MessageFramework.RegistrationManager.Categories.PortManagement)
		{
		}
		#endregion

		#region Overrides

		/// <summary>
		/// Turns a Get request into a Set response for message 129. ToSetResponse fills only
		/// OnuPort, and it uses a cloned label.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[] {
				new MessageConverter<GetPortAutoNegotiationCapabilitiesRequest,SetPortAutoNegotiationCapabilitiesResponse>("Set Port Auto Negotiation Capabilities Response", 129, ToSetResponse)
				};
			}
		}
		/// <summary>
		/// Turns a Get response into a Set request for message 129. OnuPort is cloned and
		/// CurrentCaps is copied, but PhysicalCaps has no place in the Set request and is left
		/// behind.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[] {
				new MessageConverter<GetPortAutoNegotiationCapabilitiesResponse,SetPortAutoNegotiationCapabilitiesRequest>("Set Port Auto Negotiation Capabilities Request", 129, ToSetRequest)
				};
			}
		}


		static SetPortAutoNegotiationCapabilitiesResponse ToSetResponse(GetPortAutoNegotiationCapabilitiesRequest source)
		{
			return source.ToSetResponse();
		}
		static SetPortAutoNegotiationCapabilitiesRequest ToSetRequest(GetPortAutoNegotiationCapabilitiesResponse source)
		{
			return source.ToSetRequest();
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]{
				new GetPortAutoNegotiationCapabilities_Response_PhysicalCapsFieldDescriptor(), 
				new SetPortAutoNegotiationCapabilities_IDField_OnuPortFieldDescriptor(), 
				new SetPortAutoNegotiationCapabilities_Request_CurrentCapsFieldDescriptor()				
			};
		}

		/// <summary>
		/// OnuPort is the only ID field. When a send succeeds, SendResult throws
		/// IDFieldMismatchException if the request and response OnuPort differ.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]{
				new SetPortAutoNegotiationCapabilities_IDField_OnuPortFieldDescriptor()				
			};
		}
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]{
				new SetPortAutoNegotiationCapabilities_IDField_OnuPortFieldDescriptor()				
			};
		}

		/// <summary>
		/// The response fields match the response's Pack order: OnuPort (8 bytes), then CurrentCaps
		/// (2 bytes), then PhysicalCaps (2 bytes), giving the 12 bytes that GetByteLength returns.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]{
				new SetPortAutoNegotiationCapabilities_IDField_OnuPortFieldDescriptor(), 
				new SetPortAutoNegotiationCapabilities_Request_CurrentCapsFieldDescriptor(), 
				new GetPortAutoNegotiationCapabilities_Response_PhysicalCapsFieldDescriptor()				
			};
		}
	}
	#endregion
}
