using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Provisions user-defined domain for specific mode and sets membership table sizes.
	/// </summary>
	internal class SetDomainVersion2Descriptor : MessageDescriptor
	{
		/// <summary>
		/// Initializes a new instance of the SetDomainVersion2Descriptor class.
		/// </summary>
		public SetDomainVersion2Descriptor() : base(typeof(SetDomainVersion2Request), typeof(SetDomainVersion2Response),		// Message types
			0x225,											// Message ID
			"SetDomainVersion2",							// Message Name
			"Set Domain Version 2",							// Commonly used name for UI rendering
			"Manage user-defined domains",			// Full description of the message
			Categories.Domain)						// Message Category
		{
		}

		/// <summary>
		/// The converters map this Set message to the Get message with ID 0x224. The request
		/// becomes a Get response and the response becomes a Get request.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] { new MessageConverter<SetDomainVersion2Request, GetDomainVersion2Response>("Get Domain Version 2 Response", 0x224, ToGetResponse) }; } }
		public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] { new MessageConverter<SetDomainVersion2Response, GetDomainVersion2Request>("Get Domain Version 2 Request", 0x224, ToGetRequest) }; } }
		private static GetDomainVersion2Response ToGetResponse(SetDomainVersion2Request source) { return source.ToGetResponse(); }
		private static GetDomainVersion2Request ToGetRequest(SetDomainVersion2Response source) { return source.ToGetRequest(); }

		/// <summary>
		/// Must return a collection of descriptors representing all of the fields in existence for the containing message.
		/// </summary>
		/// <returns>
		/// A type-erased collection of field descriptors which represent all fields for the containing message.
		/// </returns>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// The order here follows the wire order used by Pack and Unpack.
			return new IFieldDescriptor[]{
			new SetDomainVersion2_IDField_IdFieldDescriptor(),
			new SetDomainVersion2_Request_FlagsFieldDescriptor(),
			new SetDomainVersion2_Request_DownstreamTableSizeFieldDescriptor(),
			new SetDomainVersion2_Request_UpstreamTableSizeFieldDescriptor(),
			new SetDomainVersion2_Request_MulticastTableSizeFieldDescriptor(),
			new SetDomainVersion2_Request_MulticastLinksCountFieldDescriptor(),
			new SetDomainVersion2_Request_MulticastLinksFieldDescriptor()};
		}
		
		/// <summary>
		/// Must return a collection of descriptors representing just the ID fields (for easy identification) for the containing message.
		/// </summary>
		/// <returns>
		/// A type-erased collection of field descriptors which represent only the ID fields for the containing message.
		/// </returns>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			// Id is the only field shared by the request and the response. It is what SendResult
			// checks.
			return new IFieldDescriptor[]{new SetDomainVersion2_IDField_IdFieldDescriptor()};
		}

		/// <summary>
		/// Must return a collection of descriptors representing all of the fields in existence in the request portion for the containing message.
		/// </summary>
		/// <returns>
		/// A type-erased collection of field descriptors which represent all fields for the containing message's request portion.
		/// </returns>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]{
			new SetDomainVersion2_IDField_IdFieldDescriptor(),
			new SetDomainVersion2_Request_FlagsFieldDescriptor(),
			new SetDomainVersion2_Request_DownstreamTableSizeFieldDescriptor(),
			new SetDomainVersion2_Request_UpstreamTableSizeFieldDescriptor(),
			new SetDomainVersion2_Request_MulticastTableSizeFieldDescriptor(),
			new SetDomainVersion2_Request_MulticastLinksCountFieldDescriptor(),
			new SetDomainVersion2_Request_MulticastLinksFieldDescriptor()};
		}
		
		/// <summary>
		/// Must return a collection of descriptors representing all of the fields in existence in the response portion for the containing message.
		/// </summary>
		/// <returns>
		/// A type-erased collection of field descriptors which represent all fields for the containing message's response portion.
		/// </returns>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			// The response side exposes only Id, matching its 2-byte wire format.
			return new IFieldDescriptor[]{new SetDomainVersion2_IDField_IdFieldDescriptor()};
		}

	}
}
